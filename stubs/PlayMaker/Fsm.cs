// Stand-in for the PlayMaker library: Fsm, a state machine whose graph is scene content: each event leads to a state whose action runs.
using System;
using System.Collections.Generic;

public class Fsm
{
	readonly Dictionary<string, Action> events = new Dictionary<string, Action>();

	// Scene setup: the event eventName moves to the state stateName (only named, not kept) and runs action (may be null).
	public void AddEvent(string eventName, string stateName, Action action)
	{
		events[eventName] = action;
	}

	// An event the graph doesn't have does nothing.
	public void Event(string eventName)
	{
		Action action;
		if (events.TryGetValue(eventName, out action)) {
			if (action != null) {
				action();
			}
		}
	}
}
