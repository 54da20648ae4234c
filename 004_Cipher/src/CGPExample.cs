/*
 * A debug screen for the HSPCGP promotion calls, with a scrolling column of buttons on the left
 * and a text area on the right that shows the last result. "Check promotion" stores a map from
 * shape type to promotion state. "Get promotion" reads that map for the selected shape and prints
 * the matching promotion items, keeping one item for the launch and complete buttons. Button
 * handlers and callbacks all write the shared static textString, which OnGUI redraws every frame.
 * The screen starts disabled and hands control back to the HSPExample component on Back or Escape.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook;

public class CGPExample : MonoBehaviour
{
	/// <summary>
	/// Static so the nested callback classes, which hold no instance reference, can store the check
	/// result here. It stays null until a successful check, and a failed check keeps the previous
	/// map.
	/// </summary>
	static Dictionary<int, int> currentPromotionStateDic;
	/// <summary>
	/// Set only by the WEB branch of Get promotion, then reused by the launch and complete buttons.
	/// </summary>
	HSPCGP.HSPPromotionItem testPromotionItem;

	int selectedShapeType;
	Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Order matters because the selected grid index is cast straight to HSPShapeType, so entry i
	/// maps to the enum member whose value is i.
	/// </summary>
	string[] shapeTypes = new string[] {
		HSPCGP.HSPShapeType.BALLLOON_BIG_POPUP.ToString(),
		HSPCGP.HSPShapeType.BALLLOON_FLOATING.ToString(),
		HSPCGP.HSPShapeType.BALLLOON_BIG_SIZE_POPUP.ToString(), };
	
	/// <summary>
	/// Defaults for the custom data fields; the value text must parse as a whole number for
	/// Convert.ToInt64 when it is sent.
	/// </summary>
	string sendCustomDataKey = "LEVEL";
	string sendCustomDataValue = "5";
	
	/// <summary>
	/// Static for the same reason as the state map: both nested callbacks overwrite it.
	/// </summary>
	static string textString = string.Empty;

	void Awake()
	{
		// Starts hidden; another component shows this screen by setting enabled, and Update and
		// OnGUI run only while it is enabled.
		this.enabled = false;
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}
	}

	void OnGUI()
	{
		HSPGUI.PresetGUI();
		
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		
		// Begin left menu
		GUILayout.BeginVertical();
		// Dragging a finger scrolls the menu by hand: each Moved touch adds its vertical delta, so
		// a 12 pixel drag moves the scroll offset by 12.
		if(Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Moved) {
				scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
			}
		}
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));
		
		if (HSPGUI.Button("Back to main") )
		{
			GetComponent<HSPExample>().enabled = true;
			this.enabled = false;
		}

		GUILayout.Space(10);

		GUILayout.BeginVertical("Box");
		if(HSPGUI.Button ("Check promotion"))
		{
			HSPCGP.CheckPromotion(new CallbackCheckPromotionMap());
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		selectedShapeType = HSPGUI.SelectionGrid(selectedShapeType, shapeTypes, 1, GUILayout.Width(Screen.width / 2));
		if( HSPGUI.Button("Get promotion") )
		{
			HSPCGP.HSPShapeType shapeType = (HSPCGP.HSPShapeType) selectedShapeType;
			// A missing map or a shape absent from it leaves stateValue at 0, because TryGetValue
			// writes the default on a miss, so the switch then sees enum value 0.
			int stateValue = 0;
			if (currentPromotionStateDic != null)
			{
				currentPromotionStateDic.TryGetValue((int)shapeType, out stateValue);
			}
			HSPCGP.HSPPromotionState state = (HSPCGP.HSPPromotionState) stateValue;

			textString = string.Empty;
			switch (state)
			{
			case HSPCGP.HSPPromotionState.NONE:
				textString = "Normal promotion is none.";
				break;
			case HSPCGP.HSPPromotionState.WEB:
				List<HSPCGP.HSPPromotionItem> list = HSPCGP.GetPromotionInfo(HSPCGP.HSPShapeType.BALLLOON_BIG_POPUP);
				// Only this branch keeps an item, the first in the list, for the Launch and
				// Complete buttons below.
				testPromotionItem = list[0];
				textString = HSPExampleUtil.GetDisplayCallbackResult("Promotion type", (int) testPromotionItem.GetPromotionType());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion ID", testPromotionItem.GetPromotionId());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion banner URL(Land)", testPromotionItem.GetPromotionBannerLandUrl());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion banner URL(Portrait)", testPromotionItem.GetPromotionBannerPortUrl());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion type code", testPromotionItem.GetTypeCode());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion button URL", testPromotionItem.GetButtonUrl());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion event URL", testPromotionItem.GetEventUrl());
				textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion bubble text", testPromotionItem.GetBubbleText());
				break;
			case HSPCGP.HSPPromotionState.REWARD:
				List<HSPCGP.HSPPromotionItem> rewardList = HSPCGP.GetPromotionInfo(HSPCGP.HSPShapeType.BALLLOON_BIG_POPUP);
				foreach (HSPCGP.HSPPromotionItem item in rewardList)
				{
					textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion type", (int) item.GetPromotionType());
					textString += HSPExampleUtil.GetDisplayCallbackResult("Reward code", item.GetRewardCode());
					textString += HSPExampleUtil.GetDisplayCallbackResult("Reward value", item.GetRewardValue());
					textString += "\n";
				}
				break;
			case HSPCGP.HSPPromotionState.INSTALL:
				List<HSPCGP.HSPPromotionItem> installList = HSPCGP.GetPromotionInfo(HSPCGP.HSPShapeType.BALLLOON_BIG_POPUP);
				foreach (HSPCGP.HSPPromotionItem item in installList)
				{
					// Items with promotion type 1 print their banner and link fields; any other
					// type prints reward code and value, as in the REWARD branch.
					if(item.GetPromotionType() == 1)
					{
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion type", (int) item.GetPromotionType());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion ID", item.GetPromotionId());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion banner URL(Land)", item.GetPromotionBannerLandUrl());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion banner URL(Portrait)", item.GetPromotionBannerPortUrl());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion type code", item.GetTypeCode());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion button URL", item.GetButtonUrl());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion event URL", item.GetEventUrl());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion bubble text", item.GetBubbleText());
						textString += "\n";
					}
					else
					{
						textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion type", (int) item.GetPromotionType());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Reward code", item.GetRewardCode());
						textString += HSPExampleUtil.GetDisplayCallbackResult("Reward value", item.GetRewardValue());
						textString += "\n";
					}
				}
				break;
			default:
				break;
			}
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical ("Box");
		if (HSPGUI.Button ("Launch\n promotion")) 
		{
			// Launch works only after a WEB lookup has stored an item; otherwise the text area
			// reports that no info exists.
			if(testPromotionItem != null)
			{
				HSPCGP.LaunchPromotion(testPromotionItem);
			}
			else
			{
				textString = "Not exist promotion info";
			}
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if (HSPGUI.Button ("Launch\n promotion(web)")) 
		{
			HSPCGP.LaunchPromotionListInWeb();
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if(HSPGUI.Button ("Complete\n promotion"))
		{
			// Both complete buttons send the stored item and differ only in the bool argument,
			// true for the install button.
			HSPCGP.CompletePromotion(testPromotionItem, false);
		}
		GUILayout.EndVertical();

		GUILayout.BeginVertical("Box");
		if(HSPGUI.Button ("Complete\n install promotion"))
		{
			HSPCGP.CompletePromotion(testPromotionItem, true);	
		}
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical("Box");
		HSPGUI.LabelAndTextField("Custom data key", ref sendCustomDataKey);
		HSPGUI.LabelAndTextField("Custom data value", ref sendCustomDataValue);
		if(HSPGUI.Button ("Send\n Custom Data" ))
		{	
			// An empty key or value makes the button do nothing; otherwise the value text becomes
			// a long, so "5" is sent as 5.
			if(!string.IsNullOrEmpty(sendCustomDataKey) && !string.IsNullOrEmpty(sendCustomDataValue))
			{
				HSPCGP.SendCustomData(sendCustomDataKey, Convert.ToInt64(sendCustomDataValue), new CallbackSendCustomData());
			}
		}
		GUILayout.EndVertical();
		
		GUILayout.EndScrollView();
		GUILayout.EndVertical();
		// End left menu

		// Begin right textview
		GUILayout.BeginVertical();
		// The text area takes half the screen width and the full height, 540 by 1920 on a 1080 by
		// 1920 screen.
		Rect textAreaRect = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
		GUI.TextArea(textAreaRect, textString);
		GUILayout.EndVertical();
		// End right textview
		
		GUILayout.EndHorizontal();
		HSPGUI.RestoreGUI();
	}
	
	/// <summary>
	/// The result arrives later through this callback, and its output replaces whatever Get
	/// promotion last printed.
	/// </summary>
	public class CallbackCheckPromotionMap : HSPCGP.HSPCheckPromotionMapCB
	{
		public void OnCheckPromotion(Dictionary<int, int> promotionStateMap, HSPResult result)
		{
			// The result header always replaces the text, so a failure shows only its code and
			// message.
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
			
			if (result.IsSuccess())
			{
				currentPromotionStateDic = promotionStateMap;
				foreach(KeyValuePair<int, int> pair in promotionStateMap)
				{
					textString += HSPExampleUtil.GetDisplayCallbackResult("Shape type", (HSPCGP.HSPShapeType)pair.Key);
					textString += HSPExampleUtil.GetDisplayCallbackResult("Promotion state", (HSPCGP.HSPPromotionState)pair.Value);
				}
			}
		}
	}

	public class CallbackSendCustomData : HSPCGP.HSPSendCustomDataCB
	{
		public void OnSendCustomData(HSPResult result)
		{
			// Shows only the result header for the custom data send.
			textString = HSPExampleUtil.GetDisplayHSPResult(result);
		}
	}
}
