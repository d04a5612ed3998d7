/*
 * Guide GM commands registered under the 新手引导 menu. The finish and cancel commands take one input,
 * the guide ID. The two "all" commands declare no parameters. Each menu entry is labelled by the
 * command name, not by the last path segment. A path not among the fixed menus is created when the
 * command registers.
 */
using System;
using System.Collections.Generic;
// 实现引导的GM命令

[GMCommandInfo("新手引导/完成引导"), GMCommandParam(
            "name:引导ID,type:Input"
        )]
public class GuideFinishCommand : GMCommand
{
    public GuideFinishCommand() : base("完成引导")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        // Convert.ToInt32 parses the input text. Empty or non-numeric text throws a
        // FormatException.
        int _guideid = Convert.ToInt32(_params[0]);
    }
}

[GMCommandInfo("新手引导/撤销引导"), GMCommandParam(
            "name:引导ID,type:Input"
        )]
public class GuideCancelCommand : GMCommand
{
    public GuideCancelCommand() : base("消除引导")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
        int _guideid = Convert.ToInt32(_params[0]);
    }
}

[GMCommandInfo("新手引导/完成所有引导")]
public class GuideFinishAllCommand : GMCommand
{
    public GuideFinishAllCommand() : base("完成所有引导")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {

    }
}

[GMCommandInfo("新手引导/撤销所有引导")]
public class GuideCancelAllCommand : GMCommand
{
    public GuideCancelAllCommand() : base("撤销所有引导")
    {
    }

    public override void RequestProtocol(List<object> _params)
    {
    }
}
