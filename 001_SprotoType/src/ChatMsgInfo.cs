/*
 * A serializable record of one chat message: its channel, timestamp, raw and precomputed display
 * text, sender attributes, and optional system, voice and hyperlink payloads.
 */
using System;
using System.Collections.Generic;
using SprotoType;

[Serializable]
public class ChatMsgInfo
{
	public ChannelType channelType;
	public long timeStamp;
	public string msg;
	public RoleAttr roleAttr;
	public Chat_PushMsg.request.systemMsgInfo systemMsg;
	public List<ChatHyperLinkData> hyperLinkData;
	public long uniqueIndex;
	public bool isRoll;
	public bool isPlayed;
	public string finalMsg;
	public string hallFinalMsg;
	public Chat_PushMsg.request.voiceTypeInfo voiceInfo;
	public long targetRid;
	public Chat_PushMsg.request.newMsgInfo systemInfo;
	public int colorIndex;
}
