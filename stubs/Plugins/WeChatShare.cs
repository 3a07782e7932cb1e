// Stand-in for the WeChat share plugin: sharing a picture to a chat (session) or to the friend
// circle (timeline). Nothing leaves the machine; each share is kept, in order, as state.
using System.Collections.Generic;
using UnityEngine;

public static class WeChatShare
{
	public class Share
	{
		public Texture2D image;
		public bool toTimeline;
	}

	static List<Share> mShares = new List<Share>();

	/// <summary>
	/// Every share made so far, oldest first.
	/// </summary>
	public static IReadOnlyList<Share> shares
	{
		get { return mShares; }
	}

	/// <summary>
	/// Shares the picture to a chat, or to the friend circle when toTimeline is true.
	/// </summary>
	public static void shareImage(Texture2D image, bool toTimeline)
	{
		Share share = new Share();
		share.image = image;
		share.toTimeline = toTimeline;
		mShares.Add(share);
	}
}
