using System;
using UnityEngine;

//
// 게임에 있어서 객체들의 행동 패턴을 제공하는 클래스 , 게임의 전체 상태를 관리하는 클래스
// 클래스 타입 : 싱글턴
//
public class GameManager : Singleton<GameManager>
{
	/// 
	/// 게임에 있어서의 상태 정보
	///
	GameEnum.E_GAME_STATE gameState;
	
	/// 
	/// 난수 생성기의 상태 인덱스
	///
	private uint index;
	
	/// 
	/// 핸드폰/태블릿/PC에서의 화면 가로 크기
	///
	private int screenWidth;

	
	/// 
	/// 핸드폰/태블릿/PC에서의 화면 세로 크기
	///
	private int screenHeight;

    /// 
    /// Google Play URL
    ///
    private string googleplay_url = "market://search?q=pub:CALNEREL";

    /// 
    /// CalneRel 웹사이트 URL
    ///
	private string calnerel_url = "http://www.calnerel.com";

    /// 
    /// 난수 생성기의 상태 데이터
    ///
    private uint[] state = new uint[16];
	

	
	/// 
	/// 생성자
    /// 게임의 상태 초기화 및 시드값 설정
	public GameManager()
	{
		gameState = GameEnum.E_GAME_STATE.E_LOGO_SHOW;
        // The generator is seeded from the system tick count, so each run gets a different
        // sequence.
        SetSeed((uint)Environment.TickCount);
	}




    /// 
    /// 시드값 설정 함수
    ///
    public void SetSeed(uint dwSeed)
    {
        index = 0;
        // The state is cleared and then filled with consecutive values starting at the seed. For
        // example, seed 5 gives 5..20. The same seed always reproduces the same sequence.
        for (int i = 0; i < 16; i++)
            state[i] = 0;
        for (int i = 0; i < 16; i++)
            state[i] = dwSeed++;
    }



	/// 
	/// 핸드폰/태블릿/PC에서의 화면 사이즈 설정 함수
	///
	public void SetScreenSize(int width, int height)
	{
		screenWidth = width;
		screenHeight = height;
	}

	/// 
	/// 핸드폰/태블릿/PC에서의 화면 가로 사이즈 리턴 함수
	///
	public int GetScreenWidth()
	{
		return screenWidth;
	}
	
	/// 
	/// 핸드폰/태블릿/PC에서의 화면 세로 사이즈 리턴 함수
	///
	public int GetScreenHeight()
	{
		return screenHeight;
	}

    ///
    /// Google Play URL 리턴 함수
    ///
    public string GetGooglePlayURL()
    {
        return googleplay_url;
    }

    /// 
    /// CalneRel 웹사이트 URL 리턴 함수
    ///
    public string GetCalneRelURL()
    {
        return calnerel_url;
    }

    /// 
    /// 지정된 범위 안의 임의의 숫자를 얻을 수 있는 함수
    ///
    public uint Next(int minValue, int maxValue)
    {
        // The upper bound is inclusive: Next(0, 10) can return 10. If maxValue + 1 == minValue the
        // divisor is 0 and this throws.
        return (uint)(((Next() % (maxValue + 1 - minValue)) + minValue));
    }

    /// 
    /// 임의의 32비트 정수 반환하는 함수
    ///
    private uint Next()
    {
        uint current = 0;
        uint mixed = 0;
        uint tap = 0;
        uint masked = 0;
            
             
        current = state[index];
        // The 16-word state is indexed with & 15, so offsets 13 and 9 wrap around the buffer.
        tap = state[(index + 13) & 15];
        mixed = current ^ tap ^ (current << 16) ^ (tap << 15);
        tap = state[(index + 9) & 15];
        tap ^= (tap >> 11);
        current = state[index] = mixed ^ tap;
        masked = current ^ ((current << 5) & 0xDA442D24);
            
            
        // Adding 15 and masking is the same as stepping back one slot modulo 16, so the index
        // moves backwards: 0 becomes 15, then 14.
        index = (index + 15) & 15;
        current = state[index];

        state[index] = current ^ mixed ^ masked ^ (current << 2) ^ (mixed << 18) ^ (tap << 28);
            
        return state[index];
    }

	/// 
	/// 게임 상태 설정 함수
	///
	public void SetState(GameEnum.E_GAME_STATE state)
	{
		gameState = state;
	}
	
	/// 
	/// 게임 상태 리턴 함수
	///
	public GameEnum.E_GAME_STATE GetState()
	{
		return gameState;
	}


}
