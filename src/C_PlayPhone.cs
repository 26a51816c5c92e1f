using UnityEngine;

/// <summary>
/// Static wrapper. Every public call returns at once on platforms other than Android, so callers
/// need no platform checks of their own.
/// </summary>
public class C_PlayPhone  {
	
	/// <summary>
	/// The PlayPhone ID of this game.
	/// </summary>
	private const int GAME_ID = 0;

	/// <summary>
	/// Split up the game secret into 4 components so that it's not in plain sight if string searched
	/// on the assembly (.NET dll).
	/// </summary>
	private const System.UInt32 SKEY_PART_1 = 0x00000000;
	private const System.UInt32 SKEY_PART_2 = 0x00000000;
	private const System.UInt32 SKEY_PART_3 = 0x00000000;
	private const System.UInt32 SKEY_PART_4 = 0x00000000;
	
	
	/// <summary>
	/// Leaderboard id
	/// </summary>
	private const int LEADERBOARD_ID = 1805;
	
	
	/// <summary>
	/// list of the result after we access the leaderboard
	/// </summary>
	private static PlayPhone.MultiNet.Providers.MNWSLeaderboardListItem[] leaderboardListItems;
	
	/// <summary>
	/// Mode of the last leaderboard request.
	/// </summary>
	private static PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard.LeaderboardMode request = null;
	
	/// <summary>
	/// Init this instance.
	/// </summary>
	public static void init()
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		// The session is created first. The button, popup and host-activity binding follow in the
		// same order as in the overload below.
		PlayPhone.MultiNet.MNDirect.Init(GAME_ID,
		                                 PlayPhone.MultiNet.MNDirect.MakeGameSecretByComponents(
			SKEY_PART_1, SKEY_PART_2, SKEY_PART_3, SKEY_PART_4)
			);
		PlayPhone.MultiNet.MNDirectButton.InitWithLocation(51);
		PlayPhone.MultiNet.MNDirectPopup.Init(7);
		PlayPhone.MultiNet.MNDirectUIHelper.BindHostActivity();
		
		// Only this overload opens the user home screen after set-up. The overload taking an id
		// and key stops after binding.
		PlayPhone.MultiNet.MNDirect.ExecAppCommand("jumpToUserHome", "" /* unused */);

	}

	/// <summary>
	/// Inits in java
	/// </summary>
	/// <param name='iGame_id'>
	/// I game_id.
	/// </param>
	/// <param name='uiSKey'>
	/// Ui skey.
	/// </param>
	public static void init(int iGame_id, uint[] uiSKey)
	{
		if (Application.platform != RuntimePlatform.Android)
						return;
		// uiSKey must hold at least four elements. Fewer throws IndexOutOfRangeException, null
		// throws NullReferenceException, and extra elements are ignored.
		PlayPhone.MultiNet.MNDirect.Init(iGame_id,
		                                 PlayPhone.MultiNet.MNDirect.MakeGameSecretByComponents(
			uiSKey[0], uiSKey[1], uiSKey[2], uiSKey[3])
			);
		PlayPhone.MultiNet.MNDirectButton.InitWithLocation(51);
		PlayPhone.MultiNet.MNDirectPopup.Init(7);
		PlayPhone.MultiNet.MNDirectUIHelper.BindHostActivity();
	}

	/// <summary>
	/// Shows the leader board.
	/// </summary>
	public static void showLeaderBoard()
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		// The id is sent as its decimal string, e.g. 1805 becomes "1805".
		PlayPhone.MultiNet.MNDirect.ExecAppCommand("jumpToLeaderboard", LEADERBOARD_ID.ToString());
		PlayPhone.MultiNet.MNDirectUIHelper.ShowDashboard();
	}

	/// <summary>
	/// Shows the leader board.
	/// </summary>
	/// <param name='leaderBoardId'>
	/// Leader board identifier.
	/// </param>
	public static void showLeaderBoard(int leaderBoardId)
	{
		if (Application.platform != RuntimePlatform.Android) {
						return ;
		}
		PlayPhone.MultiNet.MNDirect.ExecAppCommand("jumpToLeaderboard", leaderBoardId.ToString()); 
		PlayPhone.MultiNet.MNDirectUIHelper.ShowDashboard();
	}

	/// <summary>
	/// Posts the leaderboard score.
	/// </summary>
	/// <param name='iScore'>
	/// I score.
	/// </param>
	public static void postLeaderboardScore(int iScore)
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		// Set before PostGameScore so the score below is filed under this leaderboard id.
		PlayPhone.MultiNet.MNDirect.SetDefaultGameSetId(LEADERBOARD_ID);
		// Overwrites the shared request field, so only the latest call's mode is kept.
		request = new PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard.LeaderboardModeCurrentUser(1, 0);
						

        PlayPhone.MultiNet.MNDirect.PostGameScore(iScore);
		// The result is handled by the callback MNWSInfoRequestLeaderboardCompleted, not in this
		// method.
		PlayPhone.MultiNet.MNDirect.GetWSProvider().Send(new PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard(request, MNWSInfoRequestLeaderboardCompleted));
	
	}
	
	/// <summary>
	/// Posts the leaderboard score.
	/// </summary>
	/// <param name='leaderBoardId'>
	/// Leader board identifier.
	/// </param>
	/// <param name='iScore'>
	/// I score.
	/// </param>
	public static void postLeaderboardScore(int leaderBoardId, int iScore)
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		// Same steps as the overload above, but for a board chosen by the caller.
		PlayPhone.MultiNet.MNDirect.SetDefaultGameSetId(leaderBoardId);
		request = new PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard.LeaderboardModeCurrentUser(1, 0);
		
		
		PlayPhone.MultiNet.MNDirect.PostGameScore(iScore);
		PlayPhone.MultiNet.MNDirect.GetWSProvider().Send(new PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard(request, MNWSInfoRequestLeaderboardCompleted));
		
	}

	/// <summary>
	/// Shows the playphoneicon.
	/// </summary>
	public static void ShowPlayPhoneicon()
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		PlayPhone.MultiNet.MNDirectButton.Show();
	}

	/// <summary>
	/// Hides the playphoneicon.
	/// </summary>
	public static void HidePlayPhoneicon()
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		PlayPhone.MultiNet.MNDirectButton.Hide();
	}
	
	/// <summary>
	/// Called when the leaderboard request has completed; logs the nicknames of the entries.
	/// </summary>
	/// <param name='requestResult'>
	/// Result of the request.
	/// </param>
	private static void MNWSInfoRequestLeaderboardCompleted(PlayPhone.MultiNet.Providers.MNWSInfoRequestLeaderboard.RequestResult requestResult)
	{
		if (Application.platform != RuntimePlatform.Android) {
			return ;
		}
		PlayPhone.MultiNet.Core.MNTools.DLog ("MNWSInfoRequestCurrGameRoomListCompleted with result: " +
		                                      requestResult.ToString());
		// Replaces any earlier list, so only the latest result is kept.
		leaderboardListItems = requestResult.DataEntry;
		// One log line per entry. An empty result logs nothing.
		foreach (PlayPhone.MultiNet.Providers.MNWSLeaderboardListItem lbListItem in leaderboardListItems) {
			Debug.Log (lbListItem.GetUserNickName());

		}
	}

}
