using System.Diagnostics;
using System.Threading;
using DG.Tweening;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[Collection("Engine")]
public class DOTweenTests
{
    // As the UI screens chain them: a move, then a scale that starts from where the move left it.
    [Fact]
    public void SequenceRunsItsTweensInTurnToTheirEndsThenCompletesOnce()
    {
        var t = new GameObject("tweened").transform;
        int completed = 0;
        var seq = DOTween.Sequence();
        seq.Append(t.DOMove(new Vector3(2, 0, 0), 0.1f).SetEase(Ease.Linear))
            .Append(t.DOScale(new Vector3(3, 3, 3), 0.1f))
            .OnComplete(() => completed++);

        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 0.4;) { Player.Tick(); Thread.Sleep(5); }

        Assert.Equal(new Vector3(2, 0, 0), t.position);
        Assert.Equal(new Vector3(3, 3, 3), t.localScale);
        Assert.Equal(1, completed);
        Assert.False(seq.IsActive());
    }
}
