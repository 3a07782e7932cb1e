/*
 * Declares an empty FriendAnnouncement singleton with no state or behaviour.
 */
using Common;

public class FriendAnnouncement : Singleton<FriendAnnouncement>
{

}
