using UnityEngine;

/// <summary>
/// 땅의 블랙홀 객체에 붙는 스크립트. Land looks it up; nothing calls a member of it.
/// </summary>
public class BlackHole : MonoBehaviour
{
}
