using System;
using UnityEngine;
using EvdeRo;

/// <summary>
/// This class handles the appearance of cards on the battle field.
/// </summary>
public class CardBirthAnimation : MonoBehaviour
{
	/// <summary>
	/// The time in second for the animation to complete.
	/// </summary>
	public float AnimationTime = 0.5f;
	/// <summary>
	/// The fight positions, the number of element can make this exactly as same as the SlotIndex.
	/// </summary>
	[HideInInspector]
	public Transform[] FightPositions;
	/// <summary>
	/// Empty postion is with value -1, others are numbers index on FightPositions.
	/// </summary>
	[HideInInspector]
	public int[] SlotIndex;	
	
	//Transform for calculating animation: from -> cardsAnchor[i] -> FightPositions[SlotIndex[i]]
	private Transform[] _cardsAnchor;
	//Sprite UISprite for recording transtions before animation started to proper postion.
	private Renderer[] _cardsRender;
	//Start position and elapsed time for each individual movement.
	private Vector3[] _startPos;
	private float[] _timeElapsed;
	//To determine whether a card is moving or not.
	private bool[] _moving;
	private bool _started;
	//If fighter talents finished, send a message to fight.
	private int _finishedCounter;
	private GameObject _fight;
	
	/// <summary>
	/// Collects the card anchors and card renderers from the children.
	/// </summary>
	void Awake ()
	{
		// The legacy clip is held back here so the cards do not move until Play starts it.
		if(animation != null)
		{
			animation.enabled = false;
			animation.playAutomatically = false;
		}
		
		// Every per-card array is fixed at five slots, so at most five cards can be shown.
		_moving = new bool[5] {false, false, false, false, false};
		_cardsAnchor = new Transform[5] {null, null, null, null, null};
		_cardsRender = new Renderer[5] {null, null, null, null, null};
		
		int cc = transform.childCount;
		Transform child = null;
		string[] names = null;
		int index = 0;
		string spliter = " ";
			
		for(int i = 0; i < cc; i++)
		{
			child = transform.GetChild(i);
			// Child names must read "<prefix> <n>" with n from 0 to 4. Any other form throws in
			// int.Parse or when indexing the arrays.
			names = child.name.Split(spliter.ToCharArray());
			index = int.Parse(names[1]);
			
			if(names[0] == "Card")
			{
				_cardsAnchor[index] = child;
			}
			else
			{
				// Children not named "Card" are the visible card sprites. They stay hidden until
				// Play shows the ones in use.
				child.gameObject.SetActive(false);
				_cardsRender[index] = child.renderer;
			}
		}
		
		_started = false;
	}
	/// <summary>
	/// To initialize the sprite sheet for displaying cards.
	/// </summary>
	public void InitializeCards(GameObject fight)
	{
		_fight = fight;
		
		IPlayerManager pm = EvdeRoCore.getCore().getPlayerManager();
		if(pm != null)
		{
			CCtrlerFightCardBag bag = pm.getFightCardBag();
			IEntity card = null;
			
			int count = bag.getFightCount();
			// One entry per fighting card. An empty bag slot leaves its entry at 0, not -1.
			SlotIndex = new int[count];
			
			for(int i = 0; i < count; i++)
			{
				card = bag.getFightEntity(i);
				if(card != null)
				{
					ICtrler c = card.findCtrler("CardBaseInfo");
					SlotIndex[i] = c.getProperty().getShort("FightPos");
					
					string title = card.getDefine().getName();
					CardInfoHelper.renderCardPlan(_cardsRender[i], title);
				}
			}
		}
		
	}
	/// <summary>
	/// Play birthing animation.
	/// </summary>
	public void Play()
	{
		if(SlotIndex == null || SlotIndex.Length == 0)
			return;
		
		_timeElapsed = new float[5] {-1.0f, -1.0f, -1.0f, -1.0f, -1.0f};
		_startPos = new Vector3[5];
		
		_moving = new bool[5] {false, false, false, false, false};
		_finishedCounter = 0;
		
		for(int i = 0; i < 5; i++)
		{
			// Sprites past the fighting count are hidden, so sprite i pairs with fighting card i.
			if(i >= SlotIndex.Length)
				_cardsRender[i].gameObject.SetActive(false);
			else
				_cardsRender[i].gameObject.SetActive(true);
		}

		
		if(animation != null)
		{
			animation.enabled = true;
			
			string name = animation.clip.name;
			animation[name].time = 0.0f;
			animation.Play(name);
			
			_started = true;

			//Start the animation explicitly
			animation.Sample();

			//Some cards will not be moved any more, put them back to their original place without any
			//precondition variable to check.
			for(int i = 0; i < 5; i++)
			{
				// Sample has just posed the anchors at clip time zero. Copying them now puts every
				// sprite at its start pose before the first LateUpdate.
				_cardsRender[i].transform.position = _cardsAnchor[i].position;
				_cardsRender[i].transform.localEulerAngles = _cardsAnchor[i].localEulerAngles;
				_cardsRender[i].transform.localScale = _cardsAnchor[i].localScale;
			}
		}
	}
	
	void LateUpdate ()
	{
		if(!_started)
			return;
		
		float ratio = 0.0f;
		int slot = 0;
		
		for(int i = 0; i < 5; i++)
		{
			if(_cardsAnchor[i] == null || _cardsRender[i] == null)
				continue;
			
			//Stick it first, will be over-written by next if condition
			if(!_moving[i])
			{
				_cardsRender[i].transform.position = _cardsAnchor[i].position;
				_cardsRender[i].transform.localEulerAngles = _cardsAnchor[i].localEulerAngles;
				_cardsRender[i].transform.localScale = _cardsAnchor[i].localScale;
			}
			else
			{				
				// An elapsed time of -1 means the card's flight has finished or has not begun.
				if(_timeElapsed[i] < 0.0f)
					continue;
				
				// With AnimationTime 0.5 the ratio stays 0 until 0.2 s, jumps to 0.4, and reaches
				// 1 at 0.5 s. The 0.2 s is part of AnimationTime, not added to it.
				_timeElapsed[i] += Time.deltaTime;
				
				//First 4 frames (delay)
				if(_timeElapsed[i] < 0.2f)
					ratio = 0.0f;
				else
					ratio = Mathf.Clamp01(_timeElapsed[i] / AnimationTime);
				
				slot = SlotIndex[i];
				_cardsRender[i].transform.position = new Vector3
					(
						Mathf.Lerp(_startPos[i].x, FightPositions[slot].position.x, ratio),
						Mathf.Lerp(_startPos[i].y, FightPositions[slot].position.y, ratio),
						Mathf.Lerp(_startPos[i].z, FightPositions[slot].position.z, ratio)
					);
				
				_cardsRender[i].transform.localEulerAngles = new Vector3
					(
						Mathf.Lerp(0.0f, 45.0f, ratio),
						0.0f,
						0.0f
					);
				
				// Shrinks the sprite from 8.5 x 12.2 to 6.1466 x 8.52142 as it lands.
				_cardsRender[i].transform.localScale = new Vector3
					(
						Mathf.Lerp(8.5f, 6.1466f, ratio),
						Mathf.Lerp(12.2f, 8.52142f, ratio),
						1.0f
					);
				
                //Here is a sloppy method, cause animation events can not finalize perfectlly.
				if(ratio > 0.999)
				{
					// Resetting to -1 makes each card count toward the finished total only once.
					_timeElapsed[i] = -1.0f;
					_finishedCounter++;
					
					if(_fight != null)
						_fight.SendMessage("OnCardsEntered", slot, SendMessageOptions.DontRequireReceiver);
					
					// The finish is detected against SlotIndex.Length. The message value 6 means
					// all cards have entered, distinct from any slot value.
					if(_finishedCounter == SlotIndex.Length)
					{						
						_started = false;
						NGUITools.SetActiveSelf(gameObject, false);
						
						if(_fight != null)
							_fight.SendMessage("OnCardsEntered", 6, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}	
	/// <summary>
	/// Negative number for repose cards.
	/// </summary>
	public void OnStartMoving(int i)
	{
		if(i < 0)
		{
			// A negative argument -n selects rate[n-1], and only when exactly n cards fight. For
			// example, -2 with two cards moves the clip to 7/6 s. The -1 entry means five cards
			// never skip ahead.
			float[] rate = {4.0f/3.0f, 7.0f/6.0f, 2.0f/2.0f, 1.0f/2.0f, -1f};
			
			int rateIndex = Mathf.Abs(i + 1);
			
			if(SlotIndex.Length == (rateIndex + 1))
			{
				if(animation != null && rate[rateIndex] > 0.0f)
				{
					string name = animation.clip.name;
					animation[name].time = rate[rateIndex];
				}
			}
		}
		else
		{		
			if(i >= SlotIndex.Length)
				return;
			
			// The flight starts from wherever the clip has put the anchor at this moment.
			_startPos[i] = _cardsAnchor[i].position;
			_timeElapsed[i] = 0.0f;
			_moving[i] = true;
		}
	}
}
