/*
 * Shows a popup with a card's stats before and after an upgrade or an evolution, along with its
 * level and experience progress. Each Show method activates the object, stores the close handler,
 * and uses Invoke to schedule a fireworks effect and then the new values. OnEnable records the
 * open time, and OnHideCardInfoFloatTip refuses to close for two seconds after it. After that, it
 * removes the effect, resets the card, hides the popup and calls the handler.
 */
using UnityEngine;

using EvdeRo;

// 展示升阶/升级结果的脚本
public class NewCardResult : MonoBehaviour 
{
	public delegate void OnClosed();

	/// <summary>
	/// Background shown and hidden along with this component's enable state.
	/// </summary>
	public	UISprite	spriteBG;
	public UILabel lbValue;
	public UILabel lbLevel;
	public UILabel lbNeedExp;
	public	UISprite	spriteExp;
	public	CardBagItem	Card;

	private OnClosed	_closeHandler;
	private GameObject	_fireworks;
	private int[]		_upgradeValues;
	private string[]	_strArray1;
	private string[]	_strArray2;
	private float 		_time;

	// 升级回包后，点击任意部分都会关闭本界面
	private void OnEnable()
	{
		if (spriteBG != null)
		{
			NGUITools.SetActive(spriteBG.gameObject, true);
		}

		// Start of the two-second window in which OnHideCardInfoFloatTip ignores clicks.
		_time = Time.realtimeSinceStartup;
	}

	private void OnDisable()
	{
		if (spriteBG != null)
		{
			NGUITools.SetActive(spriteBG.gameObject, false);
		}
	}

	// 展示卡牌升级后，卡牌属性数据变化以及当前经验
	public void ShowUpgradeResult(string cardName, int[] upgradeValues, OnClosed handler)
	{
		// As read here, indexes 0 to 2 are the old values and 3 to 5 the new ones, with 3 also the
		// level; 6 and 7 are summed as current experience, so at least eight entries are needed.
		if (string.IsNullOrEmpty(cardName) || upgradeValues == null)
		{
			return;
		}

		NGUITools.SetActive(this.gameObject, true);
		_closeHandler = handler;

		lbLevel.text = upgradeValues[3].ToString();

		// The first text shows the old values with empty green fields; ShowUpgradeText fills them
		// in one second later.
		string strText = string.Format("{0} - [00ff00]{1}[-]\n\n{2} - [00ff00]{3}[-]\n\n{4} - [00ff00]{5}[-]", 
			upgradeValues[0], string.Empty, upgradeValues[1], string.Empty, upgradeValues[2], string.Empty);
		lbValue.text = strText;

		ICardLevelTable levelTable = EvdeRoCore.getCore().getCardLevelTable();
		if (levelTable != null)
		{
			int currentExp = upgradeValues[6] + upgradeValues[7];
			
			uint lowDestExp = levelTable.getExpByLevel((ushort)upgradeValues[3]);
			uint highDestExp = levelTable.getExpByLevel((ushort)(upgradeValues[3]+1));
			// Progress within the current level: for example, level start 100, next level 200 and
			// current 150 give (150 - 100) / (200 - 100) = 0.5, a bar 95 wide out of 190.
			float value = (float)(currentExp-lowDestExp)/(highDestExp-lowDestExp);
			// 进度条百分比位0极限值不是0（会有一个最小位置，因此一定要大于0）
			value = Mathf.Clamp(value, 0.0001f, 1f);

			IStrKeyValueContainer cardBaseInfo = CardInfoHelper.getCardBaseInfo(cardName);
			if (cardBaseInfo != null)
			{
				ushort maxLevel = cardBaseInfo.getUShort("MaxLevel");
				uint levelMaxExp = levelTable.getExpByLevel(maxLevel);
				// Experience past the max level's threshold shows the max-level text and a full
				// bar; otherwise the experience still needed is shown. Without a level table or
				// card base info, both labels keep their previous text.
				if (levelMaxExp >= currentExp)
				{
					lbNeedExp.text = "满级还需经验: " + (levelMaxExp - currentExp).ToString();
					spriteExp.transform.localScale = new Vector3(190.0f*value, 18.0f, 1f);
				}
				else
				{
					lbNeedExp.text = "已满级";
					spriteExp.transform.localScale = new Vector3(190.0f, 18.0f, 1f);
				}
			}
		}

		Card.CardName = cardName;

		// Fireworks play at 0.5 seconds and the new values appear at 1 second; _upgradeValues is
		// kept for the delayed call.
		Invoke("PlayFireWorks", 0.5f);
		_upgradeValues = upgradeValues;
		Invoke("ShowUpgradeText", 1f);
	}

	public void ShowEvolveResult(string strText1, string strText2, ushort lv, uint exp, string evolvedCardName, OnClosed handler)
	{
		if (string.IsNullOrEmpty(strText1) || string.IsNullOrEmpty(strText2))
		{
			return;
		}

		NGUITools.SetActive(this.gameObject, true);

		_closeHandler = handler;

		// Both texts are split into lines, and at least four lines of each are read. Rows appear
		// in line order 0, 2, 1, 3, with old values first and the second text's values after one
		// second.
		_strArray1 = strText1.Split(new char[]{'\n'});
		_strArray2 = strText2.Split(new char[]{'\n'});

		string strText = string.Format("{0} - [00ff00]{1}[-]\n\n{2} - [00ff00]{3}[-]\n\n{4} - [00ff00]{5}[-]\n\n{6} - [00ff00]{7}[-]", 
			                    _strArray1[0], string.Empty, _strArray1[2], string.Empty, _strArray1[1], string.Empty, _strArray1[3], string.Empty);
		lbValue.text = strText;

		lbLevel.text = lv.ToString();
		ICardLevelTable levelTable = EvdeRoCore.getCore().getCardLevelTable();
		if (levelTable != null)
		{
			uint lowDestExp = levelTable.getExpByLevel(lv);
			uint highDestExp = levelTable.getExpByLevel((ushort)(lv+1));
			float value = (float)(exp-lowDestExp)/(highDestExp-lowDestExp);
			// 进度条百分比位0极限值不是0（会有一个最小位置，因此一定要大于0）
			value = Mathf.Clamp(value, 0.0001f, 1f);
			
			IStrKeyValueContainer evolvedCardInfo = CardInfoHelper.getCardBaseInfo(evolvedCardName);
			if (evolvedCardInfo != null)
			{
				ushort maxLevel = evolvedCardInfo.getUShort("MaxLevel");
				uint levelMaxExp = levelTable.getExpByLevel(maxLevel);
				if (levelMaxExp >= exp)
				{
					lbNeedExp.text = "满级还需经验: " + (levelMaxExp - exp).ToString();
					spriteExp.transform.localScale = new Vector3(190.0f*value, 18.0f, 1f);
				}
				else
				{
					lbNeedExp.text = "已满级";
					spriteExp.transform.localScale = new Vector3(190.0f, 18.0f, 1f);
				}
			}
		}

		Card.CardName = evolvedCardName;

		Invoke("PlayFireWorks", 0.2f);
		Invoke("ShowEvolveText", 1.0f);
	}

	private void PlayFireWorks()
	{
		// Loads the effect prefab on each call, adds it as a child at local (0, 50, -100) and puts
		// it on this popup's layer.
		GameObject goFireworks = Resources.Load("Effects/UI/UI_F", typeof(GameObject)) as GameObject;
		if (goFireworks == null)
		{
			return;
		}

		_fireworks = NGUITools.AddChild(this.gameObject, goFireworks);
		if (_fireworks != null)
		{
			_fireworks.transform.localPosition = new Vector3(0f, 50f, -100f);
			NGUITools.SetLayer(_fireworks, this.gameObject.layer);
		}
	}

	private void ShowUpgradeText()
	{
		if (_upgradeValues == null || _upgradeValues.Length == 0)
		{
			return;
		}

		string strText = string.Format("{0} - [00ff00]{1}[-]\n\n{2} - [00ff00]{3}[-]\n\n{4} - [00ff00]{5}[-]", 
		                               _upgradeValues[0], _upgradeValues[3], _upgradeValues[1], _upgradeValues[4], _upgradeValues[2], _upgradeValues[5]);
		lbValue.text = strText;
	}

	private void ShowEvolveText()
	{
		if (_strArray1 == null || _strArray1.Length == 0)
		{
			return;
		}
		if (_strArray2 == null || _strArray2.Length == 0)
		{
			return;
		}

		string strText = string.Format("{0} - [00ff00]{1}[-]\n\n{2} - [00ff00]{3}[-]\n\n{4} - [00ff00]{5}[-]\n\n{6} - [00ff00]{7}[-]", 
		                               _strArray1[0], _strArray2[0], _strArray1[2], _strArray2[2], _strArray1[1], _strArray2[1], _strArray1[3], _strArray2[3]);
		lbValue.text = strText;
	}

	private void OnHideCardInfoFloatTip()
	{
		// Clicks within two seconds of OnEnable are ignored.
		if (Time.realtimeSinceStartup - _time < 2f)
		{
			return;
		}

		if (_fireworks != null)
		{
			Destroy(_fireworks);
			_fireworks = null;
		}

		// The handler runs last, after the popup is hidden.
		Card.ResetDefaultCard();

		NGUITools.SetActive(this.gameObject, false);

		if (_closeHandler != null)
		{
			_closeHandler();
		}
	}
}
