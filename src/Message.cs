/*
 * Shows one modal message box at a time, built from the MessageBG prefab, and turns mouse clicks
 * on its buttons into actions. LoadMessage either builds the box and passes the text and layout
 * type to SetMessage, or stores the request in the BackUp fields when a box is up or one has been
 * closed. Each frame, Update raycasts the left mouse button. A press on a button shows its pressed
 * texture, dragging off restores it, and a release over the same button closes the box and runs
 * the action for the current MessageState. All box state and object handles are static and shared
 * by every Message component, while the pressed flags belong to each component.
 */
using UnityEngine;
using System;

[Serializable]
public class Message : MonoBehaviour {
 /// <summary>
 /// Filled by the raycasts in ChkMouseButton; only the name of the collider's object is read from
 /// it.
 /// </summary>
 RaycastHit hit;
 /// <summary>
 /// Name of the object last hit, which the Chk_Msg_* methods compare against the fixed button
 /// names; it is empty when a release hit nothing.
 /// </summary>
 string hitGameObjectName = "";
 /// <summary>
 /// True while a box built by LoadMessage exists; UnLoadMessage clears it and returns at once when
 /// it is already false.
 /// </summary>
 public static bool Sw;
 /// <summary>
 /// The BackUp fields hold the latest request LoadMessage did not display, and BackUpMessage_Sw
 /// marks that one is stored; each new stored request overwrites them.
 /// </summary>
 public static string BackUpMsg1 = "";
 public static string BackUpMsg2 = "";
 public static string BackUpMsg3 = "";
 /// <summary>
 /// Layout type of the box on screen, set by SetMessage; Chk_Msg_ButtonUp reads it to choose the
 /// action, and types 1, 2 and 3 all set 0.
 /// </summary>
 public static int MessageState;
 public static int BackUpMessageType;
 // The exit box: No on the left closes it, Yes on the right shows the interstitial or quits.
 public static int MsgExit = 11;
 public static bool BackUpMessage_Sw;
 /// <summary>
 /// Set by types 7 and 8; while it is true, LoadMessage drops every request, and here only a Sure
 /// release in state 7 clears it.
 /// </summary>
 public static bool UnShowMessage;
 /// <summary>
 /// Set by UnLoadMessage; while it is true, LoadMessage only stores requests in the backup fields.
 /// </summary>
 public static bool UnLoadMessage_Sw;
 public static GameObject handle_MessageBG;
 public static GameObject handle_MessageBack;
 public static GameObject handle_Msg_Sure;
 public static GameObject handle_Msg_Cancel;
 public static GameObject handle_Msg_Word1;
 public static GameObject handle_Msg_Word2;
 public static GameObject handle_Msg_Word3;
 public static GameObject handle_Msg_Word4;
 public static GameObject handle_Msg_Btn_L;
 public static GameObject handle_Msg_Btn_R;
 public static GameObject handle_Msg_Btn_L_Text;
 public static GameObject handle_Msg_Btn_R_Text;
 /// <summary>
 /// Pressed flags for each component: a press on a button sets its flag and a release must find it
 /// still set, so a click fires only when it starts and ends on the same button.
 /// </summary>
 public bool Btn_Msg_Sure;
 /// <summary>
 /// Index 0 holds the normal texture and index 1 the pressed one, loaded from Msg_Sure1 and
 /// Msg_Sure2; the cancel array follows the same rule, and textures_Msg_Btn serves both the left
 /// and right buttons.
 /// </summary>
 public static Texture2D[] textures_Msg_Sure =new Texture2D[2];
 public bool Btn_Msg_Cancel;
 public static Texture2D[] textures_Msg_Cancel =new Texture2D[2];
 public bool Btn_Msg_Btn_L;
 public bool Btn_Msg_Btn_R;
 public static Texture2D[] textures_Msg_Btn =new Texture2D[2];

 public virtual void Update()
 {
  // Polled every frame, so the buttons react without any event system.
  ChkMouseButton();
 }

 public static void LoadMessage(string Msg1, string Msg2, string Msg3, int MessageType)
 {
  // While a stored request of type 7 or 8 is waiting, only another 7 or 8 may replace it; any
  // other type is dropped, so that request is not overwritten.
  if (BackUpMessage_Sw == true && (BackUpMessageType == 7 || BackUpMessageType == 8))
  {
   switch (MessageType)
   {
    case 7:
    case 8:
     break;
    default:
     return;
   }
  }
  if (UnShowMessage == true) return;
  // Checked before Sw, so once a box has been closed, this path stores each later request and
  // builds nothing.
  if (UnLoadMessage_Sw == true)
  {
   BackUpMsg1 = Msg1;
   BackUpMsg2 = Msg2;
   BackUpMsg3 = Msg3;
   BackUpMessageType = MessageType;
   BackUpMessage_Sw = true;
   return;
  }
  // A box is up and nothing is stored yet. For example, with a type 1 box showing and a type 9
  // request arriving, UnLoadMessage destroys the box and sets Sw false and UnLoadMessage_Sw true,
  // then the type 9 texts land in BackUpMsg1 to 3 with BackUpMessage_Sw true.
  if (Sw == true && BackUpMessage_Sw != true)
  {
   UnLoadMessage();
   BackUpMsg1 = Msg1;
   BackUpMsg2 = Msg2;
   BackUpMsg3 = Msg3;
   BackUpMessageType = MessageType;
   BackUpMessage_Sw = true;
  }
  else if (BackUpMessage_Sw == true)
  {
   // A stored request is already waiting, so the newer one replaces it; only the most recent is
   // kept.
   BackUpMsg1 = Msg1;
   BackUpMsg2 = Msg2;
   BackUpMsg3 = Msg3;
   BackUpMessageType = MessageType;
   BackUpMessage_Sw = true;
  }
  else
  {
   // Frees assets left unreferenced, such as those of a destroyed earlier box, before a new copy
   // of the prefab is made.
   Resources.UnloadUnusedAssets();
   Instantiate(Resources.Load("Prefabs/MessageBG"));
   int i;

   // GameObject.Find returns only active objects, so each part is looked up before it is hidden
   // and its handle is kept in a static field; once hidden, it could not be found again by name.
   handle_MessageBack = GameObject.Find("DMessageBack");
   handle_MessageBack.SetActive(false);
   // Slot i loads the file numbered i + 1; the as cast leaves a slot null if the loaded asset is
   // not a Texture2D.
   for (i = 0; i < 2; i++)
   {
    textures_Msg_Sure[i] = Resources.Load("Textures/Message/Msg_Sure"+(i + 1),
                                          typeof(Texture2D)) as Texture2D;
   }
   handle_Msg_Sure = GameObject.Find("DMsg_Sure");
   handle_Msg_Sure.SetActive(false);
   for (i = 0; i < 2; i++)
   {
    textures_Msg_Cancel[i] = Resources.Load("Textures/Message/Msg_Cancel"
                                            +(i + 1), typeof(Texture2D))
                                            as Texture2D;
   }
   handle_Msg_Cancel = GameObject.Find("DMsg_Cancel");
   handle_Msg_Cancel.SetActive(false);
   handle_Msg_Word1 = GameObject.Find("DMsg_Word1");
   // The four text lines get black text through their renderer materials.
   handle_Msg_Word1.GetComponent<Renderer>().material.color = Color.black;
   handle_Msg_Word1.SetActive(false);
   handle_Msg_Word2 = GameObject.Find("DMsg_Word2");
   handle_Msg_Word2.GetComponent<Renderer>().material.color = Color.black;
   handle_Msg_Word2.SetActive(false);
   handle_Msg_Word3 = GameObject.Find("DMsg_Word3");
   handle_Msg_Word3.GetComponent<Renderer>().material.color = Color.black;
   handle_Msg_Word3.SetActive(false);
   handle_Msg_Word4 = GameObject.Find("DMsg_Word4");
   handle_Msg_Word4.GetComponent<Renderer>().material.color = Color.black;
   handle_Msg_Word4.SetActive(false);

   for (i = 0; i < 2; i++)
   {
    textures_Msg_Btn[i] = Resources.Load("Textures/Message/Msg_Btn"+(i + 1),
                                          typeof(Texture2D)) as Texture2D;
   }
   handle_Msg_Btn_L = GameObject.Find("Msg_Btn_L");
   handle_Msg_Btn_L.SetActive(false);
   handle_Msg_Btn_R = GameObject.Find("Msg_Btn_R");
   handle_Msg_Btn_R.SetActive(false);
   handle_Msg_Btn_L_Text = GameObject.Find("Msg_Btn_L_Text");
   handle_Msg_Btn_L_Text.SetActive(false);
   handle_Msg_Btn_R_Text = GameObject.Find("Msg_Btn_R_Text");
   handle_Msg_Btn_R_Text.SetActive(false);
   handle_MessageBG = GameObject.Find("MessageBG(Clone)");
   handle_MessageBG.SetActive(false);
   // Every part is hidden at this point; SetMessage turns back on only the background, the back
   // panel and the parts its type uses, and Sw is set after it returns.
   SetMessage(Msg1, Msg2, Msg3, MessageType);
   Sw = true;
  }
 }

 public static void UnLoadMessage()
 {
  if (!Sw) return;
  // Only the background object and its material are destroyed here, after which unreferenced
  // assets are released.
  Destroy(handle_MessageBG.GetComponent<Renderer>().material);
  Destroy(handle_MessageBG);
  Resources.UnloadUnusedAssets();
  Sw = false;
  // From here on, LoadMessage stores requests instead of building a box.
  UnLoadMessage_Sw = true;
 }

 public static void SetMessage(string Msg1, string Msg2, string Msg3, int MessageType)
 {
  // The background and back panel are shown for every type; a type outside 1 to 3 and 7 to 11
  // shows only these two and leaves MessageState as it was.
  handle_MessageBG.SetActive(true);
  handle_MessageBack.SetActive(true);

  switch (MessageType)
  {
  // Types 1, 7 and 8 share this layout: three text lines and the Sure button centred at x 480.
  // They differ only in MessageState and in whether UnShowMessage is set.
  case 1:
   handle_Msg_Word1.SetActive(true);
   handle_Msg_Word1.GetComponent<TextMesh>().text = Msg1;
   handle_Msg_Word2.SetActive(true);
   handle_Msg_Word2.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Word3.SetActive(true);
   handle_Msg_Word3.GetComponent<TextMesh>().text = Msg3;
   handle_Msg_Sure.SetActive(true);
   {
     Vector3 position = handle_Msg_Sure.transform.position;
     position.x = 480;
     handle_Msg_Sure.transform.position = position;
   }

   MessageState = 0;
   break;

  // Type 2 uses only the Word4 line and shows Msg2 there; Msg1 and Msg3 are ignored.
  case 2:
   handle_Msg_Word4.SetActive(true);
   handle_Msg_Word4.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Sure.SetActive(true);
   {
     Vector3 position = handle_Msg_Sure.transform.position;
     position.x = 480;
     handle_Msg_Sure.transform.position = position;
   }

   MessageState = 0;
   break;

  // Type 3 shows three lines and no button, so none of the release handlers in this class applies
  // to it.
  case 3:
   handle_Msg_Word1.SetActive(true);
   handle_Msg_Word1.GetComponent<TextMesh>().text = Msg1;
   handle_Msg_Word2.SetActive(true);
   handle_Msg_Word2.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Word3.SetActive(true);
   handle_Msg_Word3.GetComponent<TextMesh>().text = Msg3;
   MessageState = 0;
   break;

  case 7:
   handle_Msg_Word1.SetActive(true);
   handle_Msg_Word1.GetComponent<TextMesh>().text = Msg1;
   handle_Msg_Word2.SetActive(true);
   handle_Msg_Word2.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Word3.SetActive(true);
   handle_Msg_Word3.GetComponent<TextMesh>().text = Msg3;
   handle_Msg_Sure.SetActive(true);
   {
     Vector3 position = handle_Msg_Sure.transform.position;
     position.x = 480;
     handle_Msg_Sure.transform.position = position;
   }

   // With state 7, a Sure release clears UnShowMessage; with state 8, it quits the application.
   // Both states block further LoadMessage calls until then.
   MessageState = 7;
   UnShowMessage = true;
   break;

  case 8:
   handle_Msg_Word1.SetActive(true);
   handle_Msg_Word1.GetComponent<TextMesh>().text = Msg1;
   handle_Msg_Word2.SetActive(true);
   handle_Msg_Word2.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Word3.SetActive(true);
   handle_Msg_Word3.GetComponent<TextMesh>().text = Msg3;
   handle_Msg_Sure.SetActive(true);
   {
     Vector3 position = handle_Msg_Sure.transform.position;
     position.x = 480;
     handle_Msg_Sure.transform.position = position;
   }

   MessageState = 8;
   UnShowMessage = true;
   break;

  // Type 9 shows Msg2 in Word4 and a single right button centred at x 480, labelled Ok, or with
  // the Chinese label when S35_Play.Language_State is L_CHINESE. Chk_Msg_ButtonUp has no case 9,
  // so its release only closes the box.
  case 9:
   handle_Msg_Word4.SetActive(true);
   handle_Msg_Word4.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Btn_R.SetActive(true);
   // The label material is set to white before the text is written.
   handle_Msg_Btn_R_Text.GetComponent<Renderer>().material.color =
   Color.white;
   if (S35_Play.Language_State == S35_Play.L_CHINESE)
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "確認";
   }
   else
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "Ok";
   }
   handle_Msg_Btn_R_Text.SetActive(true);
   {
     Vector3 position = handle_Msg_Btn_R.transform.position;
     position.x = 480;
     handle_Msg_Btn_R.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_R_Text.transform.position;
     position.x = 480;
     handle_Msg_Btn_R_Text.transform.position = position;
   }

   MessageState = 9;
   break;

  // Type 10 places No on the left at x 320 and Yes on the right at x 640; a right release closes
  // the box and shows a rewarded ad through S35_main.MyUnityADS.
  case 10:
   handle_Msg_Word4.SetActive(true);
   handle_Msg_Word4.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Btn_R.SetActive(true);
   handle_Msg_Btn_L.SetActive(true);
   handle_Msg_Btn_R_Text.GetComponent<Renderer>().material.color =
   Color.white;
   if (S35_Play.Language_State == S35_Play.L_CHINESE)
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "確認";
   }
   else
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "Yes";
   }
   handle_Msg_Btn_R_Text.SetActive(true);
   handle_Msg_Btn_L_Text.GetComponent<Renderer>().material.color =
   Color.white;
   if (S35_Play.Language_State == S35_Play.L_CHINESE)
   {
    handle_Msg_Btn_L_Text.GetComponent<TextMesh>().text = "取消";
   }
   else
   {
    handle_Msg_Btn_L_Text.GetComponent<TextMesh>().text = "No";
   }
   handle_Msg_Btn_L_Text.SetActive(true);
   {
     Vector3 position = handle_Msg_Btn_L.transform.position;
     position.x = 320;
     handle_Msg_Btn_L.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_R.transform.position;
     position.x = 640;
     handle_Msg_Btn_R.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_L_Text.transform.position;
     position.x = 320;
     handle_Msg_Btn_L_Text.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_R_Text.transform.position;
     position.x = 640;
     handle_Msg_Btn_R_Text.transform.position = position;
   }

   MessageState = 10;
   break;

  // Same layout and labels as type 10; only the state set here, and so the action on a right
  // release, differs.
  case 11:
   handle_Msg_Word4.SetActive(true);
   handle_Msg_Word4.GetComponent<TextMesh>().text = Msg2;
   handle_Msg_Btn_R.SetActive(true);
   handle_Msg_Btn_L.SetActive(true);
   handle_Msg_Btn_R_Text.GetComponent<Renderer>().material.color =
   Color.white;
   if (S35_Play.Language_State == S35_Play.L_CHINESE)
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "確認";
   }
   else
   {
    handle_Msg_Btn_R_Text.GetComponent<TextMesh>().text = "Yes";
   }
   handle_Msg_Btn_R_Text.SetActive(true);
   handle_Msg_Btn_L_Text.GetComponent<Renderer>().material.color =
   Color.white;
   if (S35_Play.Language_State == S35_Play.L_CHINESE)
   {
    handle_Msg_Btn_L_Text.GetComponent<TextMesh>().text = "取消";
   }
   else
   {
    handle_Msg_Btn_L_Text.GetComponent<TextMesh>().text = "No";
   }
   handle_Msg_Btn_L_Text.SetActive(true);
   {
     Vector3 position = handle_Msg_Btn_L.transform.position;
     position.x = 320;
     handle_Msg_Btn_L.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_R.transform.position;
     position.x = 640;
     handle_Msg_Btn_R.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_L_Text.transform.position;
     position.x = 320;
     handle_Msg_Btn_L_Text.transform.position = position;
   }

   {
     Vector3 position = handle_Msg_Btn_R_Text.transform.position;
     position.x = 640;
     handle_Msg_Btn_R_Text.transform.position = position;
   }

   MessageState = 11;
   break;
  }
 }

 public virtual void ChkMouseButton()
 {
  Camera cam = FindCamera();

  // While the button is held, Chk_Msg_Button cancels any pressed button the pointer has left; each
  // of the three checks casts its own ray, up to 1000 units from the mouse position.
  if (Input.GetMouseButton(0) && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
  {
   hitGameObjectName = hit.collider.gameObject.name;
   Chk_Msg_Button();
  }
  if (Input.GetMouseButtonDown(0) && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
  {
   hitGameObjectName = hit.collider.gameObject.name;
   Chk_Msg_ButtonDown();
  }
  // A release over a collider goes to Chk_Msg_ButtonUp, which acts only if that same button was
  // pressed.
  if (Input.GetMouseButtonUp(0) && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
  {
   hitGameObjectName = hit.collider.gameObject.name;
   Chk_Msg_ButtonUp();
  }
  else if (Input.GetMouseButtonUp(0))
  {
   // A release over no collider cancels the press, as leaving the button does.
   hitGameObjectName = "";
   Chk_Msg_Button();
  }
 }

 public virtual Camera FindCamera()
 {
  // Uses a Camera on this same GameObject when there is one, else Camera.main.
  if (GetComponent<Camera>())
  {
   return GetComponent<Camera>();
  }
  else
  {
   return Camera.main;
  }
 }

 public virtual void Chk_Msg_Button()
 {
  // Each check clears the flag and restores texture 0 when the last hit name is not that button.
  // For example, pressing Msg_Btn_R and dragging onto the background cancels it, and a new press
  // is needed for it to count.
  if (Btn_Msg_Sure == true)
  {
   if (hitGameObjectName != "DMsg_Sure")
   {
    Btn_Msg_Sure = false;
    handle_Msg_Sure.GetComponent<Renderer>().material.mainTexture = textures_Msg_Sure[0];
   }
  }
  if (Btn_Msg_Cancel == true)
  {
   if (hitGameObjectName != "DMsg_Cancel")
   {
    Btn_Msg_Cancel = false;
    handle_Msg_Cancel.GetComponent<Renderer>().material.mainTexture = textures_Msg_Cancel[0];
   }
  }
  if (Btn_Msg_Btn_L == true)
  {
   if (hitGameObjectName != "Msg_Btn_L")
   {
    Btn_Msg_Btn_L = false;
    handle_Msg_Btn_L.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[0];
   }
  }
  if (Btn_Msg_Btn_R == true)
  {
   if (hitGameObjectName != "Msg_Btn_R")
   {
    Btn_Msg_Btn_R = false;
    handle_Msg_Btn_R.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[0];
   }
  }
 }

 public virtual void Chk_Msg_ButtonDown()
 {
  // Marks the button under the press as pressed and shows its texture 1; a press anywhere else
  // changes nothing.
  if (hitGameObjectName == "DMsg_Sure")
  {
   Btn_Msg_Sure = true;
   handle_Msg_Sure.GetComponent<Renderer>().material.mainTexture = textures_Msg_Sure[1];
  }
  if (hitGameObjectName == "DMsg_Cancel")
  {
   Btn_Msg_Cancel = true;
   handle_Msg_Cancel.GetComponent<Renderer>().material.mainTexture = textures_Msg_Cancel[1];
  }
  if (hitGameObjectName == "Msg_Btn_L")
  {
   Btn_Msg_Btn_L = true;
   handle_Msg_Btn_L.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[1];
  }
  if (hitGameObjectName == "Msg_Btn_R")
  {
   Btn_Msg_Btn_R = true;
   handle_Msg_Btn_R.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[1];
  }
 }

 public virtual void Chk_Msg_ButtonUp()
 {
  // Pressing one button and releasing on another does nothing, because the held-button check has
  // already cleared the first flag.
  if (hitGameObjectName == "DMsg_Sure" && Btn_Msg_Sure == true)
  {
   Btn_Msg_Sure = false;
   handle_Msg_Sure.GetComponent<Renderer>().material.mainTexture = textures_Msg_Sure[0];
   // The box is unloaded before the state switch, and MessageState still holds the closed box's
   // type when the switch reads it.
   UnLoadMessage();
   switch (MessageState)
   {
    case 7:
     UnShowMessage = false;
     break;

    case 8:
     Application.Quit();
     break;
   }
  }
  // Cancel and left-button releases only close the box.
  if (hitGameObjectName == "DMsg_Cancel" && Btn_Msg_Cancel == true)
  {
   Btn_Msg_Cancel = false;
   handle_Msg_Cancel.GetComponent<Renderer>().material.mainTexture = textures_Msg_Cancel[0];
   UnLoadMessage();
  }
  if (hitGameObjectName == "Msg_Btn_L" && Btn_Msg_Btn_L == true)
  {
   Btn_Msg_Btn_L = false;
   handle_Msg_Btn_L.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[0];
   UnLoadMessage();
  }
  if (hitGameObjectName == "Msg_Btn_R" && Btn_Msg_Btn_R == true)
  {
   Btn_Msg_Btn_R = false;
   handle_Msg_Btn_R.GetComponent<Renderer>().material.mainTexture = textures_Msg_Btn[0];
   UnLoadMessage();
   switch (MessageState)
   {
    case 10:
     S35_main.MyUnityADS.ShowRewardedAd();
    break;
    case 11:
     // The interstitial is shown only when AdmobInfo.IsAdInterstitial equals the string "Yes", and
     // S35_main.PicAdState is then set to SHOW_OUT; otherwise the right button quits the
     // application at once.
     if (AdmobInfo.IsAdInterstitial == "Yes")
     {
      AdmobAd.Instance().ShowInterstitialAd();
      S35_main.PicAdState = S35_main.SHOW_OUT;
     }
     else Application.Quit();
    break;
   }
  }
 }
}
