/*
 * Draws a menu that scales with the screen, using Unity's immediate-mode GUI. Awake and Start fill
 * the shared size fields and rectangles. Each OnGUI call then draws the main window through
 * DoMyWindow and, while a message is pending, an info window through showDialog. The main window
 * lists the menuStrings buttons in a scroll view. The bit flags in showOption decide which single
 * panel (level list, login, skin choice or about text) is expanded under its button. screenPrint
 * is how any step, Start included, puts text into that info window.
 */
using Paladin.Util;
using System;
using UnityEngine;

[Serializable]
public class Layout_Menu : MonoBehaviour
{
    public Texture2D background;
    /// <summary>
    /// Indexed by setting_style; the settings panel shows one toggle per entry, labelled with the
    /// skin's name or "default" for an empty slot.
    /// </summary>
    public GUISkin[]   guiSkin;

/// <summary>
/// Reference resolution the layout was designed for; the screen size divided by these gives the
/// scale ratios, e.g. 1600x960 gives 2.0 and 2.0.
/// </summary>
public float nativeScreenHeight=480.0f;
public float nativeScreenWidth=800.0f;

private float _scaleRelationX;
private float _scaleRelationY;

/// <summary>
/// Base grid unit in pixels; the sizes below are whole multiples of it, so at 1600 pixels wide it
/// is 16 and a 4-cell item height is 64.
/// </summary>
private float  UI_CELL;
private float  UI_CELL_W;
private float  UI_CELL_H;

private float  UI_SSITEM_WIDTH;
private float  UI_SITEM_WIDTH;
private float  UI_MITEM_WIDTH;
private float  UI_LITEM_WIDTH;
private float  UI_XLITEM_WIDTH;
private float  UI_SSITEM_HEIGHT;
private float  UI_SITEM_HEIGHT;
private float  UI_MITEM_HEIGHT;
private float  UI_LITEM_HEIGHT;
private float  UI_XLITEM_HEIGHT;
private float  UI_ICON_WIDTH;
private float  UI_ICON_HEIGHT;
private float  UI_TOOLBAR_WIDTH;
private float  UI_TOOLBAR_HEIGHT;
private float  UI_BORDER_W;
private float  UI_BORDER_H;
private float  UI_BORDER_X;
private float  UI_BORDER_Y;
private float  UI_INFO_W;
private float  UI_INFO_H;
private float  UI_INFO_X;
private float  UI_INFO_Y;
private float  UI_SETTING_W;
private float  UI_SETTING_H;
private float  UI_SETTING_X;
private float UI_SETTING_Y;
private float UI_CONTROL_W;
private float UI_CONTROL_H;
private float UI_CONTROL_X;
private float  UI_CONTROL_Y;
/// <summary>
/// infoRect and settingRect hold positions relative to the border's corner, which is why initLayout
/// subtracts the border position from them.
/// </summary>
private Rect  uiRect;
private Rect  windowRect;
private Rect  infoRect;
private Rect  settingRect;
private Rect  testRect;
private float  UI_DIALOG_W;
private float  UI_DIALOG_H;
private float  UI_DIALOG_X;
private float  UI_DIALOG_Y;
/// <summary>
/// Built in Start; rctWindow_Main is reassigned on every OnGUI with the rect GUILayout.Window
/// returns, so dragging and layout changes carry over between frames.
/// </summary>
private Rect  rctWindow_Main;
private Rect  rctWindow_Level;
private Rect  rctWindow_Setting;
private Rect  rctWindow_About;
private Rect  dialogRect;
/// <summary>
/// True while the info window is drawn; screenPrint sets it and the window's OK button clears it.
/// </summary>
private bool  isshowDialog;
private string  dialogString="This is a dialog";

private Vector2 scrollMenuPosition;
private Vector2 scrollLevelPosition;
private Vector2 scrollAboutPosition;
private Vector2 scrollInfoPosition;

/// <summary>
/// Button order must match the literal case numbers in both switches in DoMyWindow and the MENU_
/// values below.
/// </summary>
private string[] menuStrings = new string[]{"Test Items","Login","Setting","About","More","Exit"}; //*当修改任何地方时，请修改这个地方

/// <summary>
/// These values are the positions in menuStrings that DoMyWindow's switches test by literal number.
/// </summary>
[NonSerialized]
public static int MENU_START_GAME = 0;
[NonSerialized]
public static int MENU_LOGIN      = 1;
[NonSerialized]
public static int MENU_SETTING    = 2;
[NonSerialized]
public static int MENU_ABOUT      = 3;
[NonSerialized]
public static int MENU_MORE       = 4;
[NonSerialized]
public static int MENU_EXIT       = 5;

/// <summary>
/// Each entry is passed as a scene name to Application.LoadLevelAsync when its button is clicked.
/// </summary>
private string[] levelStrings = new string[]{"PlugInTest","TapControlSetup_Setting_MixMenu","TapControlSetup_Setting_GUIMenu","TapControlSetup_Setting_Menu"}; //*** 当修改任何地方时，请修改这个地方
private string  stringABout = "SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. SAMPLE GAMES INC. ";

/// <summary>
/// initLayout replaces both arrays with five sizes that rise to the medium item and fall back, e.g.
/// widths 4, 6, 10, 6, 4 cells.
/// </summary>
public  float[] levelItemW;
public  float[] levelItemH;

private int selIndex = -1;

private int selLevel;

private string stringAccount = string.Empty;
private string stringPassword = string.Empty;
private string stringPasswordMask ="*";
private bool isRemember=true;


/// <summary>
/// One bit per panel, four bits apart (1, 16, 256, 4096, 65536); the buttons only ever assign a
/// single flag or showNothing, so at most one panel is open.
/// </summary>
private int showLevel    = 1<<0;
private int showLogin    = 1<<4;
private int showSetting  = 1<<8;
private int showAbout    = 1<<12;
private int showMore     = 1<<16;
private int showNothing  = 0;
private int showOption;

private int menu_status=0;

/// <summary>
/// Loop counters for DoMyWindow kept as fields; i is also the menu index both switches read.
/// </summary>
private int i=0;
private int j=0;

private float hSbarValue=0.0f;
private Vector2 dragDeltaPosition;

/// <summary>
/// Index into guiSkin; while it is 0, OnGUI leaves GUI.skin unchanged.
/// </summary>
private int setting_style=0;

private bool blnToggleState=false;
private float fltSliderValue = 0.5f;
private float fltScrollerValue = 0.5f;

/// <summary>
/// Screen size is read in Awake (the engine allows no Screen calls in a constructor) and all layout
/// is derived from one cell of 8 reference pixels scaled by width; Start recomputes it with
/// different border and dialog sizes, and those values are what OnGUI draws with.
/// </summary>
private void initLayout()
{
    // An integer screen size divided by a float reference gives a float ratio, e.g. 1024/800 =
    // 1.28.
    _scaleRelationX =  Screen.width/nativeScreenWidth;
    _scaleRelationY =  Screen.height/nativeScreenHeight;

    UI_CELL   = (8f*_scaleRelationX);
    // UI_CELL_H also uses the X ratio, so a cell is square: at 1024x768 it is 10.24 pixels both
    // ways.
    UI_CELL_W = (8f*_scaleRelationX);
    UI_CELL_H = (8f*_scaleRelationX);

    UI_SSITEM_WIDTH = UI_CELL_W*4;
    UI_SITEM_WIDTH  = UI_CELL_W*6;
    UI_MITEM_WIDTH  = UI_CELL_W*10;
    UI_LITEM_WIDTH  = UI_CELL_W*12;
    UI_XLITEM_WIDTH = UI_CELL_W*16;

    UI_SSITEM_HEIGHT = UI_CELL_H*4;
    UI_SITEM_HEIGHT  = UI_CELL_H*6;
    UI_MITEM_HEIGHT  = UI_CELL_H*10;
    UI_LITEM_HEIGHT  = UI_CELL_H*12;
    UI_XLITEM_HEIGHT = UI_CELL_H*16;

    UI_ICON_WIDTH  = UI_CELL_W*8;
    UI_ICON_HEIGHT = UI_CELL_H*8;

    UI_TOOLBAR_WIDTH   = UI_CELL_W*8;
    UI_TOOLBAR_HEIGHT  = UI_CELL_H*4;

    // The border is 80 cells, 640 of the 800 reference pixels, and is centered: at 1600x900 it is
    // 1280 wide at x 160, and its 55-cell height is 880 at y 10.
    UI_BORDER_W = (80f*UI_CELL_W);
    UI_BORDER_H = (55f*UI_CELL_H);
    UI_BORDER_X = ((Screen.width - UI_BORDER_W)/2);
    UI_BORDER_Y = ((Screen.height - UI_BORDER_H)/2);

    // The setting panel starts just right of the 79-cell info panel, and the control panel sits
    // directly above the setting panel, its Y being the setting Y minus its own height.
    UI_INFO_W = (UI_CELL_W*79);
    UI_INFO_H = (UI_CELL_H*17);
    UI_INFO_X = (UI_BORDER_X);
    UI_INFO_Y = (UI_BORDER_Y);
    UI_SETTING_W = (UI_CELL_W*17);
    UI_SETTING_H = (UI_CELL_H*17);
    UI_SETTING_X = (UI_BORDER_X + UI_INFO_W);
    UI_SETTING_Y = (UI_BORDER_Y);
    UI_CONTROL_W = (UI_ICON_WIDTH);
    UI_CONTROL_H = (UI_ICON_HEIGHT*4);
    UI_CONTROL_X = (UI_SETTING_X);
    UI_CONTROL_Y = (UI_SETTING_Y - UI_CONTROL_H);

    uiRect = new Rect (UI_BORDER_X, UI_BORDER_Y, UI_BORDER_W, UI_BORDER_H);

    windowRect  = new Rect(UI_CONTROL_X, UI_CONTROL_Y, UI_CONTROL_W, UI_CONTROL_H);

    infoRect    = new Rect(UI_INFO_X-UI_BORDER_X,UI_INFO_Y-UI_BORDER_Y,UI_INFO_W,UI_INFO_H);

    settingRect = new Rect(UI_SETTING_X-UI_BORDER_X,UI_SETTING_Y-UI_BORDER_Y,UI_SETTING_W,UI_SETTING_H);

    // Fixed pixel values, so this rect does not scale with the screen.
    testRect    = new Rect(10,10,100,200);

    // Here the dialog is 32x24 cells, centered horizontally and 10 cells from the top; Start
    // replaces it with a larger dialog centered both ways.
    UI_DIALOG_W = (UI_CELL*32);
    UI_DIALOG_H = (UI_CELL*24);
    UI_DIALOG_X = ((Screen.width-UI_DIALOG_W)/2);
    UI_DIALOG_Y = (UI_CELL*10);
    dialogRect    = new Rect(UI_DIALOG_X,UI_DIALOG_Y,UI_DIALOG_W,UI_DIALOG_H);

    levelItemW = new float[]{UI_SSITEM_WIDTH,UI_SITEM_WIDTH,UI_MITEM_WIDTH,UI_SITEM_WIDTH,UI_SSITEM_WIDTH};
    levelItemH = new float[]{UI_SSITEM_HEIGHT,UI_SITEM_HEIGHT,UI_MITEM_HEIGHT,UI_SITEM_HEIGHT,UI_SSITEM_HEIGHT};

    // The login panel starts expanded.
    showOption = showLogin;
}

/// <summary>
/// Runs before any Start, so the layout fields already hold values before Start recomputes them.
/// </summary>
public virtual void  Awake (  )
{
    initLayout();
    ScreenParameter.updateScale(1);

	Paladin.Util.Utility.guiAlpha=1.0f;
}

/// <summary>
/// Applies initLayout's formulas again with a 50-cell border placed 4 cells from the top. It then
/// builds the window rects OnGUI draws, restores the saved account and opens the info window with
/// the supported resolutions.
/// </summary>
public virtual void  Start (  )
{
    // Recomputed here because the screen size read in Awake may not match the size at Start.
    _scaleRelationX =  Screen.width/nativeScreenWidth;
    _scaleRelationY =  Screen.height/nativeScreenHeight;

    UI_CELL   = (8f*_scaleRelationX);
    UI_CELL_W = (8f*_scaleRelationX);
    UI_CELL_H = (8f*_scaleRelationX);

    UI_SSITEM_WIDTH = UI_CELL_W*4;
    UI_SITEM_WIDTH  = UI_CELL_W*6;
    UI_MITEM_WIDTH  = UI_CELL_W*10;
    UI_LITEM_WIDTH  = UI_CELL_W*12;
    UI_XLITEM_WIDTH = UI_CELL_W*16;

    UI_SSITEM_HEIGHT = UI_CELL_H*4;
    UI_SITEM_HEIGHT  = UI_CELL_H*6;
    UI_MITEM_HEIGHT  = UI_CELL_H*10;
    UI_LITEM_HEIGHT  = UI_CELL_H*12;
    UI_XLITEM_HEIGHT = UI_CELL_H*16;

    UI_ICON_WIDTH  = UI_CELL_W*8;
    UI_ICON_HEIGHT = UI_CELL_H*8;

    UI_TOOLBAR_WIDTH   = UI_CELL_W*8;
    UI_TOOLBAR_HEIGHT  = UI_CELL_H*4;

    UI_BORDER_W = (80f*UI_CELL_W);
    // At 1600x960 the border is 1280x800 at (160, 64).
    UI_BORDER_H = (50f*UI_CELL_H);
    UI_BORDER_X = ((Screen.width - UI_BORDER_W)/2);
    UI_BORDER_Y = (UI_CELL*4f);

    UI_INFO_W = (UI_CELL_W*79);
    UI_INFO_H = (UI_CELL_H*17);
    UI_INFO_X = (UI_BORDER_X);
    UI_INFO_Y = (UI_BORDER_Y);
    UI_SETTING_W = (UI_CELL_W*17);
    UI_SETTING_H = (UI_CELL_H*17);
    UI_SETTING_X = (UI_BORDER_X + UI_INFO_W);
    UI_SETTING_Y = (UI_BORDER_Y);
    UI_CONTROL_W = (UI_ICON_WIDTH);
    UI_CONTROL_H = (UI_ICON_HEIGHT*4);
    UI_CONTROL_X = (UI_SETTING_X);
    UI_CONTROL_Y = (UI_SETTING_Y - UI_CONTROL_H);

    uiRect = new Rect (UI_BORDER_X, UI_BORDER_Y, UI_BORDER_W, UI_BORDER_H);

    windowRect  = new Rect(UI_CONTROL_X, UI_CONTROL_Y, UI_CONTROL_W, UI_CONTROL_H);

    infoRect    = new Rect(UI_INFO_X-UI_BORDER_X,UI_INFO_Y-UI_BORDER_Y,UI_INFO_W,UI_INFO_H);

    settingRect = new Rect(UI_SETTING_X-UI_BORDER_X,UI_SETTING_Y-UI_BORDER_Y,UI_SETTING_W,UI_SETTING_H);

    // 60x28 cells centered both ways: at scale 2 that is 960x448 at ((1600-960)/2, (960-448)/2) =
    // (320, 256).
    UI_DIALOG_W = (UI_CELL*60);
    UI_DIALOG_H = (UI_CELL*28);
    UI_DIALOG_X = ((Screen.width-UI_DIALOG_W)/2);
	UI_DIALOG_Y = (Screen.height-UI_DIALOG_H)/2f;
	rctWindow_Main  = new Rect(UI_BORDER_X,     UI_BORDER_Y,UI_BORDER_W,UI_BORDER_H);
	// The level and setting rects are fixed cell offsets, while the about rect's X is three times
	// the border's left margin.
	rctWindow_Level    =new Rect(UI_CELL*34,    UI_CELL*4f, UI_CELL*40,UI_CELL*52);
	rctWindow_Setting  =new Rect(UI_CELL*34,    UI_CELL*4f, UI_CELL*40,UI_CELL*48);
	rctWindow_About    =new Rect(UI_BORDER_X*3f,UI_CELL*1, UI_CELL*40,UI_CELL*38);
	dialogRect    = new Rect(UI_DIALOG_X,UI_DIALOG_Y,UI_DIALOG_W,UI_DIALOG_H);

    // Restores the account the login panel saved while Save Account was on; otherwise the current
    // field value is kept.
    stringAccount = PlayerPrefs.GetString("account", stringAccount);

    // Builds one line per supported resolution for the info window.
    var resolutions = Screen.resolutions;

    var str = "resolutions supported=\n";
    foreach(var res in resolutions)
    {
        str += res.width + "x" + res.height+"\n";
    }

    // This sets isshowDialog, so the info window appears on the first OnGUI.
    screenPrint(str
    + "\nCurrent resolution= "+ Screen.width +"x"+Screen.height
    + "\nrctWindow_Main = "+rctWindow_Main);
	
	// Reads DisplayInfo entries 0 to 3, so that array needs at least four entries by this point.
	print("DisplayInfo242:"+Paladin.Util.ScreenParameter.DisplayInfo[0].width+"x"
					  +Paladin.Util.ScreenParameter.DisplayInfo[0].height+" DPI:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[0].dpi+" Scale:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[0].scale);
	print("DisplayInfo0:"+Paladin.Util.ScreenParameter.DisplayInfo[1].width+"x"
					  +Paladin.Util.ScreenParameter.DisplayInfo[1].height+" DPI:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[1].dpi+" Scale:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[1].scale);
	print("DisplayInfo1:"+Paladin.Util.ScreenParameter.DisplayInfo[2].width+"x"
					  +Paladin.Util.ScreenParameter.DisplayInfo[2].height+" DPI:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[2].dpi+" Scale:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[2].scale);
					  
	print("DisplayInfo-242:"+Paladin.Util.ScreenParameter.DisplayInfo[3].width+"x"
					  +Paladin.Util.ScreenParameter.DisplayInfo[3].height+" DPI:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[3].dpi+" Scale:"
					  +Paladin.Util.ScreenParameter.DisplayInfo[3].scale);
	
}

public virtual void  Update (  )
{
}

public virtual void  OnGUI (  )
{
    if(setting_style!=0) GUI.skin = guiSkin[setting_style];

    // Window IDs 0 and 1 must stay distinct; showDialog brings its own window to the front.
    rctWindow_Main = GUILayout.Window(0, rctWindow_Main, DoMyWindow, "Main Menu");

    // The info window is drawn, and can take input, only while isshowDialog is true.
    if(isshowDialog) dialogRect = GUILayout.Window(1, dialogRect, showDialog, "Info");
			
}


/// <summary>
/// Puts each menu button, centered, in one column inside a scroll view. Below each button it draws
/// the panel for that index when its bit is set in showOption, and button clicks toggle those bits.
/// </summary>
public virtual void  DoMyWindow ( int windowID  )
{
	
    // Both scrollbars are always shown; the view is one cell smaller than the border in each
    // direction.
    scrollMenuPosition = GUILayout.BeginScrollView (scrollMenuPosition, true, true ,GUILayout.Width( UI_BORDER_W -UI_CELL), GUILayout.Height( UI_BORDER_H -UI_CELL));

    GUILayout.BeginVertical();//window
    GUILayout.FlexibleSpace();

    for(i=0; i<menuStrings.Length ; i++)
    {
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();

        GUILayout.BeginVertical();//menu & level
        GUILayout.FlexibleSpace();

        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        if (GUILayout.Button (menuStrings[i],GUILayout.Width(  UI_XLITEM_WIDTH ), GUILayout.Height (UI_SSITEM_HEIGHT) ) )
        {
            // Clicking the open panel's button closes it; clicking another replaces the flag, e.g.
            // showOption 16 (login) becomes 256 after a click on Setting.
            switch(i){
                case 0:             
                    if((showOption&showLevel)==showLevel) showOption=showNothing;
                    else showOption=showLevel; break;
                case 1:
                    if((showOption&showLogin)==showLogin) showOption=showNothing;
                    else showOption=showLogin; break;
                case 2:
                    if((showOption&showSetting)==showSetting) showOption=showNothing;
                    else showOption=showSetting; break;
                case 3:
                    if((showOption&showAbout)==showAbout) showOption=showNothing;
                    else showOption=showAbout; break;
                case 4:
                    // Opens an external page in the system browser instead of expanding a panel.
                    Application.OpenURL("https://studio.example/contact");
                    break;
                case 5:
                    Application.Quit();
                    break;
            }
        }
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        switch(i)
        {
            case 0: //MENU_START_GAME
              if((showOption&showLevel)==showLevel)
              {
                GUILayout.BeginVertical("box");//level

                GUILayout.BeginHorizontal();
                GUILayout.FlexibleSpace();
                GUILayout.Label("Select Level");
                GUILayout.FlexibleSpace();
                GUILayout.EndHorizontal();

                // A horizontal row of level buttons in a scroll view six cells narrower than the
                // border and one large item tall.
                scrollLevelPosition  = GUILayout.BeginScrollView (scrollLevelPosition, GUILayout.Width( UI_BORDER_W - (UI_CELL*6) ), GUILayout.Height (UI_LITEM_HEIGHT) );

                GUILayout.BeginHorizontal();

                for(j=0; j<levelStrings.Length; j++)
                {
                    if(GUILayout.Button (levelStrings[j],GUILayout.Height (UI_SITEM_HEIGHT)) )
                    {
                        selLevel = j;
                        screenPrint("Select = "+levelStrings[selLevel]);
                        // The scene loads asynchronously, and the info window also shows the
                        // chosen name.
                        Application.LoadLevelAsync(levelStrings[selLevel]);
                    }

                    // Spacing goes only between buttons, never after the last one.
                    if(j!=levelStrings.Length-1) GUILayout.Space( UI_CELL *2);
                }

                GUILayout.EndHorizontal();

                GUILayout.EndScrollView();

                // After EndScrollView the last rect is the scroll view just closed; the helper's
                // result is subtracted from the scroll position, with the visible width passed
                // alongside the rect's width.
                scrollLevelPosition -= Utility.doDragtoScroll(GUILayoutUtility.GetLastRect(),UI_BORDER_W - (UI_CELL*6),GUILayoutUtility.GetLastRect().width); 

                GUILayout.EndVertical();//level
              }
                break;
            case 1: //MENU_LOGIN
              if((showOption&showLogin)==showLogin)
              {
                GUILayout.BeginVertical("box",GUILayout.Width(UI_CELL*20));
                GUILayout.Label("Input Account");
                GUILayout.Space(10);
                GUILayout.Label("Username");
                // Both text fields cap input at 10 characters; the password field shows the first
                // character of stringPasswordMask for each character typed.
                stringAccount = GUILayout.TextField (stringAccount, 10 ,GUILayout.Height (UI_SSITEM_HEIGHT));            
                GUILayout.Label("Password");
                stringPassword = GUILayout.PasswordField (stringPassword,stringPasswordMask[0], 10 ,GUILayout.Height (UI_SSITEM_HEIGHT));
                isRemember=GUILayout.Toggle(isRemember,"Save Account",GUILayout.Height (UI_SSITEM_HEIGHT));
                // Deletes every PlayerPrefs key, the saved account included.
                if(GUILayout.Button ("Clear Data",GUILayout.Height (UI_SSITEM_HEIGHT)) ) PlayerPrefs.DeleteAll();
                if(GUILayout.Button ("Login",GUILayout.Height (UI_SSITEM_HEIGHT)) )
                {
                    print(GameObject.FindWithTag("Tag_Socket"));
                    print(GameObject.FindWithTag("Tag_Socket").GetComponent("MyDemo"));
                    // The Tag_Socket object's MyDemo component is only printed and logged, while
                    // the login itself goes through the static MyDemo.init call.
                    MyDemo m=(MyDemo)GameObject.FindWithTag("Tag_Socket").GetComponent("MyDemo");
                    if(Debug.isDebugBuild)  Debug.Log("id:"+stringAccount);
                    if(Debug.isDebugBuild)  Debug.Log(m.GetType());

                    MyDemo.init(stringAccount,stringPassword);
                    // Only the account is stored, not the password, and only when Save Account is
                    // checked.
                    if(isRemember) PlayerPrefs.SetString("account",stringAccount);
                }
                GUILayout.EndVertical();
              }
                break;
            case 2: //MENU_SETTING
              if((showOption&showSetting)==showSetting)
              {
                GUILayout.BeginVertical("box",GUILayout.Width(UI_CELL*20));
                GUILayout.Label("Select GUISkin");
                GUILayout.Space(10);

                var newStyle=false;
                // setting_style changes inside the loop, so later toggles compare against the new
                // value and only one reads as on. Clicking the active toggle returns false and
                // leaves the style as it is.
                for(var ix=0 ; ix<guiSkin.Length ; ix++){
                    newStyle=GUILayout.Toggle((setting_style==ix), guiSkin[ix]?guiSkin[ix].name:"default",GUILayout.Height (UI_SSITEM_HEIGHT));                    
                    if(newStyle)
                    {
                        setting_style=ix;
                    }
                }

                GUILayout.EndVertical();
              }
                break;
            case 3: //MENU_ABOUT
              if((showOption&showAbout)==showAbout)
              {
                GUILayout.BeginVertical("box");

                // The about text scrolls inside a view twice the large item height.
                scrollAboutPosition  = GUILayout.BeginScrollView (scrollAboutPosition, GUILayout.Width( UI_BORDER_W - (UI_CELL*6) ), GUILayout.Height (UI_LITEM_HEIGHT*2) );

                    GUILayout.Label(stringABout);

                GUILayout.EndScrollView();

                GUILayout.EndVertical();
              }
              break;
            case 4: //MENU_MORE
              if((showOption&showMore)==showMore)
              {
              }
              break;
            default:
              break;
        }
        
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();

        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();//menu & level

        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
    }

    GUILayout.FlexibleSpace();
    GUILayout.EndVertical();//window

    GUILayout.EndScrollView();

    // Same drag handling as the level list, but vertical, using the main view's height.
    scrollMenuPosition -= Utility.doDragtoScroll(GUILayoutUtility.GetLastRect(),UI_BORDER_H - UI_CELL,GUILayoutUtility.GetLastRect().height);

}
/// <summary>
/// Replaces any pending message rather than appending to it; the window appears on the next OnGUI
/// pass.
/// </summary>
public virtual void  screenPrint ( string str  )
{
	isshowDialog=true;
	dialogString=str;
}
public virtual void  showDialog ( int windowID  )
{
	
	// A fixed-height scroll view keeps long text, such as the resolution list, inside the window.
	scrollInfoPosition  = GUILayout.BeginScrollView (scrollInfoPosition, GUILayout.Height (UI_XLITEM_HEIGHT));
	
	GUILayout.Label(dialogString);
	
	GUILayout.EndScrollView();
	
	if(GUILayout.Button ("OK",GUILayout.Height (UI_SITEM_HEIGHT))) isshowDialog=false;
	
	// With no argument, the whole window acts as the drag handle.
	GUI.DragWindow();

	GUI.BringWindowToFront(windowID);
    GUI.FocusWindow(windowID);
    // Consumes the current input event so the main window behind does not also handle it; layout
    // and repaint events are left for every window.
    if(Event.current.type!=EventType.Layout && Event.current.type!=EventType.Repaint) Event.current.Use();
	
}

public virtual void  Main (  )
{
}
}
