// <summary>메세지 박스 스크립트 파일 입니다.</summary>

using UnityEngine;
using UnityEngine.UI;

/*
 * 메세지 박스 클래스 입니다.
 */
public class MessageBox : MonoBehaviour
{
	/// <summary>
	/// Set by ShowMessageBox and reset to E_NONE by HideMessageBox. OnOK chooses its action from
	/// this value.
	/// </summary>
	public GameEnum.E_MESSAGEBOX_TYPE messagebox_type;                                     // 메세지 박스 타입
	/// <summary>
	/// These start positions are captured once in Start. ShowMessageBox shifts children relative to
	/// their current positions, and HideMessageBox restores these values so each show starts from
	/// the same layout.
	/// </summary>
	private Vector3 start_localposition;                                                   // 처음 객체 로컬 위치
	private Vector3 start_ok_button_localposition;                                         // 처음 OK 버튼 객체 로컬 위치
	private Vector3 start_cancel_button_localposition;                                     // 처음 Cancel 버튼 객체 로컬 위치
	private Vector3 start_message1_localposition;                                          // 처음 Message1 객체 로컬 위치
	private Vector3 start_message2_localposition;                                          // 처음 Message2 객체 로컬 위치
	private Vector3 start_input_message_localposition;                                     // 처음 Input Message 객체 로컬 위치
	private GameObject ok_button;                                                          // OK 버튼 객체
	private GameObject cancel_button;                                                      // Cancel 버튼 객체
	private GameObject message1;                                                           // Message1 객체
	private Text message1_text;                                                            // Message1 텍스트
	private GameObject message2;                                                           // Message2 객체
	private Text message2_text;                                                            // Message2 텍스트
	private GameObject input_message;                                                      // Input Message 객체
	private InputField inputfield;                                                         // Input Message 인풋필드
	private GamePanel game_panel_src;                                                      // 게임 패널 스크립트
	private bool is_show;                                                                  // 보여짐 여부

    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();    // 게임 데이터 매니저

	/*
	 * MonoBehaviour 컴포넌트가 생성될 때 Unity로 호출합니다.
	 */
    void Start()
    {
		// GameObject.Find returns only active objects. The lookups must therefore run here, while
		// the box is still active, before it is deactivated at the end of Start.
		ok_button = GameObject.Find("OKButton");
		cancel_button = GameObject.Find("CancelButton");
		message1 = GameObject.Find("MessageBox/Message1");
		message2 = GameObject.Find("MessageBox/Message2");
		input_message = GameObject.Find("MessageBox/InputMessage");
		inputfield = input_message.GetComponent<InputField>();
		message1_text = message1.GetComponent<Text>();
		message2_text = message2.GetComponent<Text>();
		start_localposition = gameObject.transform.localPosition;
		start_ok_button_localposition = ok_button.transform.localPosition;
		start_cancel_button_localposition = cancel_button.transform.localPosition;
		start_message1_localposition = message1.transform.localPosition;
		start_message2_localposition = message2.transform.localPosition;
		start_input_message_localposition = input_message.transform.localPosition;
		game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();

		// After caching, the box is hidden; from then on only ShowMessageBox makes it visible.
		gameObject.SetActive(false);
	}

    /*
	 * 프레임 단위로 호출합니다.
	 */
	void Update()
    {
    }

	/// <summary>
	/// Each type adds fixed offsets to the children's current positions. For example, with E_OK,
	/// Message1 at y 0 moves to y -200, and the OK button moves 100 right and 120 up. Any type not
	/// listed only moves and activates the box without changing its children.
	/// </summary>
	public void ShowMessageBox(string message, GameEnum.E_MESSAGEBOX_TYPE messagebox_type)
	{
		this.messagebox_type = messagebox_type;

		// The plain OK box and the share confirmation share the same single-button layout with
		// Message1.
		if ((messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_OK) || (messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_MESSAGE))
		{
			message1.transform.localPosition = new Vector3(message1.transform.localPosition.x, message1.transform.localPosition.y - 200.0f, message1.transform.localPosition.z);
			ok_button.transform.localPosition = new Vector3(ok_button.transform.localPosition.x + 100.0f, ok_button.transform.localPosition.y + 120.0f, ok_button.transform.localPosition.z);
			message1.SetActive(true);
			message2.SetActive(false);
			input_message.SetActive(false);
			ok_button.SetActive(true);
			cancel_button.SetActive(false);
			message1_text.text = message; 
		}
		else if(messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_KEY_INPUT)
		{
			// The key-input layout moves the input field and Message2 down 180 and both buttons up
			// 120. It clears any earlier input.
			input_message.transform.localPosition = new Vector3(input_message.transform.localPosition.x, input_message.transform.localPosition.y - 180.0f, input_message.transform.localPosition.z);
			message2.transform.localPosition = new Vector3(message2.transform.localPosition.x, message2.transform.localPosition.y - 180.0f, message2.transform.localPosition.z);
			ok_button.transform.localPosition = new Vector3(ok_button.transform.localPosition.x, ok_button.transform.localPosition.y + 120.0f, ok_button.transform.localPosition.z);
			cancel_button.transform.localPosition = new Vector3(cancel_button.transform.localPosition.x, cancel_button.transform.localPosition.y + 120.0f, cancel_button.transform.localPosition.z);
			inputfield.text = string.Empty;
			message1.SetActive(false);
			message2.SetActive(true);
			input_message.SetActive(true);
			ok_button.SetActive(true);
			cancel_button.SetActive(true);
			message2_text.text = message;
		}
		else if(messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_DESTROY)
		{
			// The quit confirmation shows two buttons. Unlike E_OK, the OK button is not shifted
			// sideways here.
			message1.transform.localPosition = new Vector3(message1.transform.localPosition.x, message1.transform.localPosition.y - 200.0f, message1.transform.localPosition.z);
			ok_button.transform.localPosition = new Vector3(ok_button.transform.localPosition.x, ok_button.transform.localPosition.y + 120.0f, ok_button.transform.localPosition.z);
			cancel_button.transform.localPosition = new Vector3(cancel_button.transform.localPosition.x, cancel_button.transform.localPosition.y + 120.0f, cancel_button.transform.localPosition.z);
			message1.SetActive(true);
			message2.SetActive(false);
			input_message.SetActive(false);
			ok_button.SetActive(true);
			cancel_button.SetActive(true);
			message1_text.text = message;
		}

		// The box is moved to its parent's origin before being shown, and it is flagged as visible
		// for IsShow.
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.SetActive(true);
        is_show = true;
    }

	/// <summary>
	/// The box is deactivated first, then every child position, the type and all texts are reset to
	/// their Start values or empty.
	/// </summary>
	public void HideMessageBox()
	{
		is_show = false;
		gameObject.SetActive(false);
		gameObject.transform.localPosition = start_localposition;
		ok_button.transform.localPosition = start_ok_button_localposition;
		cancel_button.transform.localPosition = start_cancel_button_localposition;
		message1.transform.localPosition = start_message1_localposition;
		message2.transform.localPosition = start_message2_localposition;
		input_message.transform.localPosition = start_input_message_localposition;  
		// Resetting to E_NONE makes a later OnOK fall through every branch and do nothing.
		messagebox_type = GameEnum.E_MESSAGEBOX_TYPE.E_NONE;
		inputfield.text = string.Empty;
		message1_text.text = string.Empty;
		message2_text.text = string.Empty;
	}

    public bool IsShow()
    {
        return is_show;
    }

	public void OnCancel()
    {
		HideMessageBox();	
    }

	public GameEnum.E_MESSAGEBOX_TYPE GetMessageType()
	{
		return messagebox_type;
	}

	public void OnOK()
    {
		if(messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_MESSAGE)
		{
			// OnCancel resets messagebox_type to E_NONE, but this branch was already chosen, so
			// the steps below still run.
			OnCancel();
			// The share time and a fresh key are saved before the share call. The key-input branch
			// later compares typed text with the string stored under PLAYER_PREFS_APP_SHARE_KEY.
			gamedataManager.SetAppShareDateTimeTick();
			string key = gamedataManager.GetRandomKey();
			// The shared text joins a fixed phrase, the label KEY and the generated key, followed
			// by a fixed suffix.
			string message = "머니 랜드에서 돈은 모으자!!!"+ "  " + "KEY" + " : " + key + " ";
			message += "https://play.google.com/store/apps/details?id=com.example.moneyland";
            game_panel_src.SetPlayerPrefsAppShareDateTimeTick();
			game_panel_src.SetPlayerPrefsAppShareKey(key);
            AndroidManager.GetInstance().CallShareMessage(message);
		}
		else if (messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_OK)
		{
			OnCancel();
		}
		else if (messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_DESTROY)
		{
			// The app quits without hiding the box first.
			Application.Quit();
		}
		else if(messagebox_type == GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_KEY_INPUT)
		{
			// When nothing is stored, the default NONE is returned, and the check below treats it
			// as a wrong key.
			string key = PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_APP_SHARE_KEY, GameDefine.StringDefine.NONE);

			// On a wrong or missing key, Message2 shows ERROR_KEY and the field is cleared. The
			// box stays open so the user can retry.
			if (key.Equals(GameDefine.StringDefine.NONE) || !key.Equals(inputfield.text))
			{
				message2_text.text = GameDefine.StringDefine.ERROR_KEY;
				inputfield.text = string.Empty;
			}

			// On a match, the stored key is overwritten with NONE through GamePanel before the box
			// hides and the potion reward message is shown.
			if (key.Equals(inputfield.text) == true)
			{
				game_panel_src.SetPlayerPrefsAppShareKey(GameDefine.StringDefine.NONE);
				OnCancel();
				game_panel_src.GetPotionMessageBox();
			}
		}
	}
}
