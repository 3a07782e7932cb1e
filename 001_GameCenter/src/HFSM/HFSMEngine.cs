/*
 * Implements a hierarchical state machine in which StateMachine is itself a State that owns child
 * states, so nesting machines builds a tree. The root machine, set up with Configure, holds the
 * owner, the event enum type and one dictionary of every state in the tree keyed by name. Events
 * queued with PushEvent are handled one per Update: dispatch recurses to the deepest active state,
 * each level asks its OnStateEvent hook and then its transitions for a target, and the nearest
 * machine on the target's path exits its active child, relinks CurrentState down to the target and
 * enters it. HFSMMsgEngine maps event ids to handler chains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

namespace HFSM
{
    public class State<TOwner> : HFSMEvent
	{
		/// <summary>
		/// Set by Construct to the tree's root machine, or by Configure to the machine itself;
		/// Owner and every state lookup go through it, so it must be set before either is used.
		/// </summary>
		private StateMachine<TOwner> m_Root;
		private List<Transition<TOwner>> m_TransitionList;

		private State<TOwner>            m_Parent;
		private String                   m_Name;
		private State<TOwner>            m_InitialState;
		private State<TOwner>            m_CurrentState;

		public State()
		{
			TransitionList = new List<Transition<TOwner>>();
			Root = null;

			Parent = null;
			// The runtime type name is the key in the root dictionary, so each state class can be
			// registered once per tree.
			Name = this.GetType().Name;	
		}

		public StateMachine<TOwner> Root
		{
			get { return m_Root; }
			set { m_Root = value; }
		}

		public List<Transition<TOwner>> TransitionList
		{
			get { return m_TransitionList; }
			set { m_TransitionList = value; }
		}

		public TOwner Owner
		{
			get { return this.Root.Owner; }
		}

		public State<TOwner> Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public State<TOwner> InitialState
		{
			get { return m_InitialState; }
			set { m_InitialState = value; }
		}

		public State<TOwner> CurrentState
		{
			get { return m_CurrentState; }
			set { m_CurrentState = value; }
		}

		public void Construct(TOwner owner, StateMachine<TOwner> root, Type eventNames, State<TOwner> parent)
		{
			this.Parent = parent;
			this.Root = root;

			this.RegisterEvents(owner);
		}
		
		/// <summary>
		/// Adds a transition of type T whose target is named after U and returns this state so
		/// calls can be chained; the target is looked up only when the transition fires, so U must
		/// be registered by then or the dictionary lookup in OnEvent throws.
		/// </summary>
		public State<TOwner> Transition<T, U>()
			where T : Transition<TOwner>, new()
			where U : State<TOwner>
		{
			Transition<TOwner> t = new T();
			t.Construct(this.Root.Owner, typeof(U).Name, this.Root.EventType);
			this.TransitionList.Add(t);
			
			return this;
		}

		public void GotoState(String next_state_name)
		{
 			State<TOwner> nextState = null;
            // An unknown name leaves nextState null and the method does nothing.
            Root.StateInstanceDict.TryGetValue(next_state_name, out nextState);

			if (nextState != null)
			{
				ArrayList parentList = this.FindParents(nextState);
				State<TOwner> commonParent = FindCommonParent(this, nextState);
				// Worked case: Root holds machine A with A1 and A2; going from A1 to A2 gives the
				// path [Root, A, A2], common parent A, and after this removal just [A2].
				parentList.RemoveRange(0, parentList.IndexOf(commonParent) + 1);

				// Exiting the common parent's active child also exits that child's active
				// descendants, and the Enter below likewise enters downward.
				commonParent.CurrentState.Exit(Root.Owner);

				State<TOwner> parentState = commonParent;
				foreach (State<TOwner> state in parentList)
				{
					parentState.CurrentState = state;
					parentState = state;
					
					if (state == nextState)
					{
						break;
					}
				}

				commonParent.CurrentState.Enter(Root.Owner);
			}
		}

		public State<TOwner> FindCommonParent(State<TOwner> state1, State<TOwner> state2)
		{
			// The nearest machine above state2 that also holds state1, searched from state1 upward.
			ArrayList state1Parent = FindParents(state1);
			ArrayList state2Parent = FindParents(state2);
			// Reversing lets the search start at state1 itself and climb, while removing state2
			// keeps the target from matching itself; the root matches any other state, so null
			// comes back only when state2 has no parent.
			state1Parent.Reverse();
			state2Parent.Remove(state2);

			foreach (State<TOwner> state in state1Parent)
			{
				if (state2Parent.Contains(state))
				{
					return state;
				}
			}

			return null;
		}

		public ArrayList FindParents(State<TOwner> state)
		{
			ArrayList parentList = new ArrayList();
			parentList.Add(state);
			
			for(State<TOwner> parent = state.Parent; parent != null; parent = parent.Parent)
			{
				parentList.Insert(0, parent);
			}

			return parentList;
		}

		public void Init(TOwner owner)
		{
			// Logging is limited to trees whose event type is GameCenter.Hfsm.eHFSMEvents; the
			// same check guards Enter, Exit and OnEvent.
			if(Root.EventType == typeof(GameCenter.Hfsm.eHFSMEvents))
			{
				Debug.Log("OnInit: (" + this.Name + ")");
			}

			this.OnInit(owner);
		}

		public virtual void Reset()
		{
			return;
		}

		public virtual void Execute(TOwner owner)
		{
			this.OnExecute(owner);
		}

		public void RegisterEvents(TOwner owner)
		{
			this.OnRegisterEvents(owner);
		}

		public virtual void Enter(TOwner owner)
		{
			if(Root.EventType == typeof(GameCenter.Hfsm.eHFSMEvents))
			{
				Debug.Log("OnEnter: (" + this.Name + ")");
			}
           
			this.OnEnter(owner);			
		}
		
		public virtual void Exit(TOwner owner)
		{
			if(Root.EventType == typeof(GameCenter.Hfsm.eHFSMEvents))
			{
				Debug.Log("OnExit: (" + this.Name + ")");
			}
			
			this.OnExit(owner);
		}

		public virtual void OnEvent(TOwner owner, int eventId, EventArgs args, out State<TOwner> nextState, out ArrayList parentList)
		{
			if(Root.EventType == typeof(GameCenter.Hfsm.eHFSMEvents))
			{
				Debug.Log("OnEvent(" + this.Name + ") : " + Enum.GetName(Root.EventType, eventId));
			}

			nextState = null;
			parentList = null;

			// A name from OnStateEvent takes priority; a null or unregistered name falls back to
			// the transitions, tried in the order added, the first that fires winning.
			string state_name = OnStateEvent(owner, eventId, args);
			if (state_name != null)
			{
                Root.StateInstanceDict.TryGetValue(state_name, out nextState);
			}

			if (nextState == null)
			{
				foreach (Transition<TOwner> t in this.TransitionList)
				{
					if (t.OnEvent(owner, eventId, args))
					{
                        nextState = Root.StateInstanceDict[t.NextStateName];
						break;
					}
				}
			}

			if (nextState != null)
			{
				parentList = this.FindParents(nextState);
			}
		}


		// The following virtual functions are convenience.

		public virtual void OnInit(TOwner entity)
		{}

		public virtual void OnEnter(TOwner entity)
		{}

		public virtual void OnExecute(TOwner entity)
		{}

		public virtual void OnExit(TOwner entity)
		{}
		
		public virtual void OnRegisterEvents(TOwner entity)
		{
		}

		// StateMachine State Event
		public virtual String OnStateEvent(TOwner owner, int eventId, EventArgs args)
		{
			return null;
		}
	}

	//=================================================================================

	public class Transition<TOwner> : HFSMEvent
	{
		private String m_NextStateName;

		public Transition()
		{
			NextStateName = null;
		}

		public String NextStateName
		{
			get { return m_NextStateName; }
			set { m_NextStateName = value; }
		}

		//-------------------------------------------------------------------

		public void Construct(TOwner owner, String nextStateName, Type eventNames)
		{
			this.NextStateName = nextStateName;
			this.RegisterEvents(owner);
		}

		public void Init(TOwner owner)
		{
			this.OnInit(owner);
		}

		public void RegisterEvents(TOwner owner)
		{
			this.OnRegisterEvents(owner);
		}

		public bool OnEvent(TOwner owner, int eventId, EventArgs args)
		{
		    // The transition fires when MsgEngine.Fire returns true for this event id with the
		    // owner as sender.
		    return MsgEngine.Fire(eventId, owner, args);
		}

		// The following virtual functions are convenience.

		public virtual void OnInit(TOwner entity)
		{}

		public virtual void OnRegisterEvents(TOwner entity)
		{}
	}

	/// <summary>
	/// One queued event, its id and arguments, held until StateMachine.Update dispatches it.
	/// </summary>
	public struct EventElement
	{
		public int event_id;
		public EventArgs args;

        public EventElement(int _event_id, EventArgs _args)
        {
            event_id = _event_id;
            args = _args;
        }
	}

    public class StateMachine<TOwner> : State<TOwner>
	{
		private TOwner m_Owner;

		private Type m_EventType;
		/// <summary>
		/// With None, Exit rewinds the active child to the initial state so the next Enter starts
		/// there; any other value keeps the last active child.
		/// </summary>
		private eHistoryType m_HistoryType;

        Queue<EventElement> m_MessageQueue = new Queue<EventElement>();
		/// <summary>
		/// Only the root's dictionary is filled, since AddState and AddStateMachine always add to
		/// Root's.
		/// </summary>
		private Dictionary<String, State<TOwner>> m_StateInstanceDict;

		public StateMachine() : base()
		{
			HistoryType = eHistoryType.None;
						
			InitialState = null;
			CurrentState = null;

			StateInstanceDict = new Dictionary<String, State<TOwner>>();
		}

		public TOwner Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		public Type EventType
		{
			get { return m_EventType; }
			set { m_EventType = value; }
		}

		public eHistoryType HistoryType
		{
			get { return m_HistoryType; }
			set { m_HistoryType = value; }
		}

		public Dictionary<String, State<TOwner>> StateInstanceDict
		{
			get { return m_StateInstanceDict; }
			set { m_StateInstanceDict = value; }
		}

		// ---------------------------------------------------------------------------------------

		public void Configure(TOwner owner, Type eventNames)
		{
			// Must run on the root before any AddState call, because those read m_Owner and
			// Root.EventType.
			m_Owner = owner;

			Root = this;
			
			Root.Name = typeof(TOwner).Name;
			m_EventType = eventNames;
		}

		/// <summary>
		/// Also makes the new state both the initial and the active child, so a later call replaces
		/// the earlier choice.
		/// </summary>
		public State<TOwner> AddInitialState<T>()
			where T : State<TOwner>, new()
		{
			State<TOwner> initial = AddState<T>();

			InitialState = CurrentState = initial;

			return initial;
		}
		
		public StateMachine<TOwner> AddInitialStateMachine<T>()
			where T : StateMachine<TOwner>, new()
		{
			StateMachine<TOwner> initial = AddStateMachine<T>();

			InitialState = CurrentState = initial;

			return initial;
		}

		/// <summary>
		/// Creates T, links it to this machine and the root, runs its Init hook and registers it by
		/// name; a duplicate name makes Dictionary.Add throw.
		/// </summary>
		public State<TOwner> AddState<T>()
			where T : State<TOwner>, new()
		{
			State<TOwner> instance = new T();

			instance.Construct(m_Owner, Root, this.Root.EventType, this);
			instance.Init(m_Owner);

			this.Root.StateInstanceDict.Add(instance.Name, instance);

			return instance;
		}

		/// <summary>
		/// Like AddState but for a nested machine, which also gets the owner; a duplicate name is
		/// logged instead of thrown, and the unregistered instance is still returned.
		/// </summary>
		public StateMachine<TOwner> AddStateMachine<T>()
			where T : StateMachine<TOwner>, new()
		{				
			StateMachine<TOwner> instance = new T();
			instance.Owner = m_Owner;

			instance.Construct(m_Owner, Root, Root.EventType, this);
			instance.Init(m_Owner);

			if (!this.Root.m_StateInstanceDict.ContainsKey(instance.Name))
			{
				this.Root.StateInstanceDict.Add(instance.Name, instance);
			}
			else
			{
				Debug.LogError("The StateMachine Name " + instance.Name + " has exist !");
			}

			return instance;
		}

		/// <summary>
		/// Exits the active branch, rewinds this machine to its initial child and calls Reset on
		/// every registered state, which rewinds nested machines too; nothing is entered again.
		/// </summary>
		public void ResetAll()
		{
			CurrentState.Exit(Root.Owner);
			Reset();
			
			foreach (State<TOwner> state in this.Root.StateInstanceDict.Values)
			{
				state.Reset();
			}
		}

		public override void Reset()
		{
			this.CurrentState = this.InitialState;
		}

		/// <summary>
		/// Enters outside-in: this machine's own hook first, then the active child.
		/// </summary>
		public override void Enter(TOwner owner)
		{
			base.Enter(owner);

			if (CurrentState != null)
			{
			    if (owner == null)
				{
					Debug.LogError("owner is null");
					return;
				}

				CurrentState.Enter(owner);
			}
			else
			{
				Debug.LogError("Current is null");
			}
		}
		
		/// <summary>
		/// Exits inside-out: the active child first, then this machine's own hook.
		/// </summary>
		public override void Exit(TOwner owner)
		{    
		    CurrentState.Exit(owner);
			base.Exit(owner);
			
            if (HistoryType == eHistoryType.None)
			{
				CurrentState = InitialState;
			}
		}

		public override void Execute(TOwner owner)
		{
			CurrentState.Execute(m_Owner);
			base.Execute(owner);
		}

		/// <summary>
		/// Handles at most one queued event per call, then runs the active state; the dispatch
		/// outputs are discarded because any switch already happens inside OnEvent.
		/// </summary>
		public void Update()
		{
			if (m_MessageQueue.Count > 0)
			{
				State<TOwner> nextState;
				ArrayList parentList;

				EventElement event_ele = m_MessageQueue.Dequeue();
				OnEvent(m_Owner, event_ele.event_id, event_ele.args, out nextState, out parentList);
			}

			CurrentState.Execute(m_Owner);
		}

		public void PushEvent(int eventId, EventArgs args)
		{
			if (m_Owner == null)
			{
				Debug.Log("m_Owner is null");
				return;
			}

			m_MessageQueue.Enqueue(new EventElement(eventId, args));
		}

		public override void OnEvent(TOwner owner, int eventId, EventArgs args, out State<TOwner> nextState, out ArrayList parentList)
		{		
			nextState = null;
			parentList = null;

			// The active child answers first, recursing to the deepest active state; only if
			// nothing below finds a target does this machine try its own hook and transitions.
			this.CurrentState.OnEvent(owner, eventId, args, out nextState, out parentList);

			if (nextState == null)
			{
				base.OnEvent(owner, eventId, args, out nextState, out parentList);
			}
			else
			{
				// Only a machine on the target's path switches, otherwise the target goes back up
				// to the caller; clearing parentList afterwards stops the machines above from
				// switching again.
				if (parentList != null && parentList.Contains(this))
				{
					this.CurrentState.Exit(owner);

					// For the root this drops the root itself, e.g. [Root, B] becomes [B].
					parentList.RemoveAt(0);

					State<TOwner> parentState = this;
					foreach (State<TOwner> state in parentList)
					{
					    parentState.CurrentState = state;
						parentState = state;
						
						if (state == nextState)
						{
							break;
						}
					}

					this.CurrentState.Enter(owner);
					
					parentList = null;
				}
			}
		}
	}


	//=================================================================================

	public class HFSMReturn
	{
		private System.String m_name = null;

		public HFSMReturn()
		{
			m_name = null;
		}

		public HFSMReturn(System.String name)
		{
			m_name = name;
		}

		public System.String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}
	}

	public class HFSMMsgEngine
	{
		/// <summary>
		/// Handlers return true to claim an event, which stops Fire from calling the rest.
		/// </summary>
		protected delegate bool MulticastDelegate(object sender, EventArgs args);

		protected Dictionary<int, MulticastDelegate> eventToDelegate;

		public HFSMMsgEngine()
		{
			eventToDelegate = new Dictionary< int, MulticastDelegate>();
		}

		private EventArgs defaultArgs = new EventArgs();		

		/// <summary>
		/// Subscribe the specified eventHandler.
		/// </summary>
		public void Subscribe(int eventId, HfsmEventHandler eventHandler)
		{
			// Appends to the event's chain; a null entry left by Unsubscribe is replaced, and
			// subscribing the same handler twice adds it twice.
			MulticastDelegate del = new MulticastDelegate(eventHandler);

			if (eventToDelegate.ContainsKey(eventId))
			{
				MulticastDelegate tempDel = null;
				tempDel= eventToDelegate[eventId];
				if(tempDel != null)
				{	
					tempDel += del;
					eventToDelegate[eventId] = tempDel;
				}
				else
				{
					eventToDelegate[eventId] = del;
				}
			}
			else
			{
				eventToDelegate.Add(eventId, del);
			}
		}

		public void Unsubscribe(int eventId, HfsmEventHandler eventHandler)
		{
			// Removes at most one entry, the first whose Target equals the given handler; removing
			// the last leaves a null value under the id, which UnsubscribedEvents reports.
			if (eventToDelegate.ContainsKey(eventId) && eventToDelegate[eventId] != null)
			{
				MulticastDelegate tempDel = eventToDelegate[eventId];
				Delegate[] dels  = tempDel.GetInvocationList();
				foreach(Delegate del in dels)
				{
					if(del.Target.Equals(eventHandler))
					{
						tempDel -= (MulticastDelegate)del;
						eventToDelegate[eventId] = tempDel;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The void overloads drop the result and use a null sender and a shared default EventArgs
		/// where none is given.
		/// </summary>
		public virtual void Fire(int eventId)
		{
			this.Fire<EventArgs>(eventId, null, defaultArgs);
		}

		public virtual void Fire(int eventId, object sender)
		{
			this.Fire<EventArgs>(eventId, sender, defaultArgs);
		}
			
		public virtual void Fire<T>(int eventId, T args) where T : System.EventArgs
		{
			this.Fire(eventId, null, args);
		}
		
		public virtual bool Fire<T>(int eventId, object sender, T args) where T : System.EventArgs    
		{
			try
			{
				if (!eventToDelegate.ContainsKey(eventId))
				{
					return false;
				}

				MulticastDelegate del = eventToDelegate[eventId];

				if(del != null)
				{
					// Calls handlers in subscription order and returns true at the first that
					// does; an unknown id, or a chain where none does, returns false.
					foreach(Delegate each in del.GetInvocationList())
					{
						try
						{
							MulticastDelegate d = each as MulticastDelegate;
							bool result = d(sender, args);
							if (result)
							{
								return true;
							}
						}
						catch (Exception e)
						{
							Debug.LogError(e.Message);
							throw e;
						}
					}
				}
			}
			catch (Exception e)
			{
				Debug.LogError(string.Format("Cannot fire event {0} because {1}", eventId, e.Message));
				throw e;
			}
			
			return false;
		}
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Get the list of events currently subscribed
		/// </summary>
		/// <value>events</value>
		public List<int> Events
		{
			get
			{
				List<int> events = new List<int>();
				
				if(eventToDelegate.Keys != null && eventToDelegate.Keys.Count > 0)
				{
					int[] keyArray = null;
					keyArray = new int[eventToDelegate.Keys.Count];
					eventToDelegate.Keys.CopyTo(keyArray ,0);
					events.AddRange(keyArray);
				}
				
				return events;
			}
		}
		
		/// <summary>
		/// Get the list of events currently subscribed and
		/// which have no subscribers
		/// </summary>
		/// <value>unsubscribed events</value>
		/// <remarks>those are events that we can safely clean
		/// once the game object is destroyed</remarks>
		public List<int> UnsubscribedEvents
		{
			get
			{
				List<int> events = new List<int>();
				
				foreach(KeyValuePair<int, MulticastDelegate> pair in eventToDelegate)
				{
					if (pair.Value == null)
					{
						events.Add(pair.Key);
					}
				}
				
				return events;
			}
		}
	}
}
