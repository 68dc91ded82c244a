/*
 * Base class for panels that slide between their scene position and x = y = 0 in their parent.
 * Awake and Start set shared references, then call the subclass hooks. Update animates while a
 * move is pending, then calls _Update. OnMovePanel toggles between open and closed, and subclasses
 * use _OnOpenPanel to close sibling panels.
 */
using UnityEngine;

public abstract class MovePanel : MonoBehaviour
{
    //開啟
    private bool isOpen = false;
    private bool isMove = false;
    /// <summary>
    /// Units per second; at 60 fps a frame moves 25 units, so a panel starting at y = -600 opens in
    /// 24 frames.
    /// </summary>
    private float panel_move_speed = 1500.0f;
    private Vector3 startPanelLocalPosition;
    private Vector3 endPanelLocalPosition;

    public GameObject messagebox;
    private MessageBox messagebox_src = null;

    private GamePanel game_panel_src = null;
    
    //===========================
    //abstract
    public abstract void _Awake();
    public abstract void _Start();
    public abstract void _Update();
    public abstract void _OnOpenPanel();
    public abstract void _OnCloseMovePanel();

    //--------------------------------------
    void Awake()
    {
        useGUILayout = false;
        _Awake();
    }

    //--------------------------------------
    // Use this for initialization
    void Start()
    {
        //放在Awake()的話會出錯
        startPanelLocalPosition = transform.localPosition;
        // The open target keeps the start depth and zeroes only x and y.
        endPanelLocalPosition = new Vector3(0, 0, startPanelLocalPosition.z);
        messagebox_src = messagebox.GetComponent<MessageBox>();
        game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();
        _Start();
    }
    //--------------------------------------
    // Update is called once per frame
    void Update()
    {
        if (isMove)
        {
            if (isOpen)
            {
                //開啟
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, endPanelLocalPosition, panel_move_speed * Time.deltaTime);
                // The y >= 0 test also ends the move once the panel reaches or passes y = 0, then
                // snaps it to the target.
                if (Vector3.Distance(transform.localPosition, endPanelLocalPosition) < 1 || transform.localPosition.y >= 0)
                {
                    isMove = false;
                    transform.localPosition = endPanelLocalPosition;
                }
            }
            else
            {
                //關閉
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, startPanelLocalPosition, panel_move_speed * Time.deltaTime);
                // Likewise stops within 1 unit or once y reaches the start height, then snaps
                // exactly to the start.
                if (Vector3.Distance(transform.localPosition, startPanelLocalPosition) < 1 || transform.localPosition.y <= startPanelLocalPosition.y)
                {
                    isMove = false;
                    transform.localPosition = startPanelLocalPosition;
                }
            }
        }
        _Update();
    }

    //======================================================================
    public void OnMovePanel()
    {
        if (messagebox_src.IsShow())
        {
            // Hidden first so the message box guard in OnClosePanel does not block the toggle.
            messagebox_src.HideMessageBox();
        }
        if (isOpen)
        {
            OnClosePanel();
        }
        else
        {
            OnOpenPanel();
        }
    }

    public void OnOpenPanel()
    {
        // The hook runs before the flags change, so siblings close first; calling this mid-close
        // reverses the move from the current position.
        _OnOpenPanel();
        isOpen = true;
        isMove = true;
    }

    public void OnClosePanel()
    {
        // While a message box is shown, the panel stays open and nothing else happens.
        if (messagebox_src.IsShow()) return;
        game_panel_src.CleanTouch();

        _OnCloseMovePanel();
        isOpen = false;
        isMove = true;
    }

    public bool IsOpenPanel()
    {
        return isOpen;
    }

    public bool IsMovePanel()
    {
        return isMove;
    }
}
