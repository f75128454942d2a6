// Stand-in for the PlayMaker library: Fsm, a state machine whose graph is scene content: each event leads to a state whose action runs.
using System;
using System.Collections.Generic;

public class Fsm
{
	readonly Dictionary<string, KeyValuePair<string, Action>> events = new Dictionary<string, KeyValuePair<string, Action>>();

	public string ActiveStateName { get; private set; } = "";

	// Scene setup: the event eventName moves to the state stateName and runs action (may be null).
	public void AddEvent(string eventName, string stateName, Action action)
	{
		events[eventName] = new KeyValuePair<string, Action>(stateName, action);
	}

	// An event the graph doesn't have does nothing.
	public void Event(string eventName)
	{
		KeyValuePair<string, Action> e;
		if (events.TryGetValue(eventName, out e)) {
			ActiveStateName = e.Key;
			if (e.Value != null) {
				e.Value();
			}
		}
	}
}
