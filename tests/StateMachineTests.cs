using System.Collections.Generic;
using Xunit;

// StateMachine: asking for the current state's type does nothing; otherwise the old state exits
// (with previousData) before the new one enters (with data), and listeners hear of it after that;
// each Update executes the current state with the data it entered with.
public class StateMachineTests
{
    class Trace : StateEvent { public readonly List<string> Lines = new List<string>(); }

    class First : IState
    {
        public int GetStateId => 1;
        public void OnEnter(StateEvent data) => ((Trace)data).Lines.Add("First enter");
        public void OnExecute(StateEvent data) => ((Trace)data).Lines.Add("First execute");
        public void OnExit(StateEvent data) => ((Trace)data).Lines.Add("First exit");
    }

    class Second : IState
    {
        public int GetStateId => 2;
        public void OnEnter(StateEvent data) => ((Trace)data).Lines.Add("Second enter");
        public void OnExecute(StateEvent data) => ((Trace)data).Lines.Add("Second execute");
        public void OnExit(StateEvent data) => ((Trace)data).Lines.Add("Second exit");
    }

    [Fact]
    public void ReenteringTheCurrentTypeDoesNothingAndTheOldStateExitsBeforeTheNewEnters()
    {
        var trace = new Trace();
        var machine = new StateMachine();
        machine.OnChangeState = (from, to) => trace.Lines.Add((from == null ? "none" : from.GetType().Name) + " -> " + to.GetType().Name);

        machine.ChangeState<First>(trace);
        IState first = machine.CurrentState;
        machine.ChangeState<First>(trace, trace);
        Assert.Same(first, machine.CurrentState);
        machine.ChangeState<Second>(trace, trace);
        machine.Update();

        Assert.Same(first, machine.PreviousState);
        Assert.Equal(new[] { "First enter", "none -> First", "First exit", "Second enter", "First -> Second", "Second execute" }, trace.Lines);
    }
}
