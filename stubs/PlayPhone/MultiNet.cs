// Stand-in for the PlayPhone MultiNet SDK (not PlayPhone, and no server): it records whether the
// button shows and the scores posted to it, and answers a leaderboard request from those scores. The game
// secret is not rebuilt from its parts.
using System.Collections.Generic;

namespace PlayPhone.MultiNet
{
	public class MNDirect
	{
		public static List<long> m_PostedScores = new List<long>();

		public static string MakeGameSecretByComponents(uint a_Part1, uint a_Part2, uint a_Part3, uint a_Part4)
		{
			return string.Empty;
		}

		public static void Init(int a_GameId, string a_GameSecret)
		{
		}

		public static void ExecAppCommand(string a_Command, string a_Parameter)
		{
		}

		public static void SetDefaultGameSetId(int a_GameSetId)
		{
		}

		public static void PostGameScore(long a_Score)
		{
			m_PostedScores.Add(a_Score);
		}

		public static Providers.MNWSProvider GetWSProvider()
		{
			return new Providers.MNWSProvider();
		}
	}

	public class MNDirectButton
	{
		public static bool m_Shown;

		public static void InitWithLocation(int a_Location)
		{
		}

		public static void Show()
		{
			m_Shown = true;
		}

		public static void Hide()
		{
			m_Shown = false;
		}
	}

	public class MNDirectPopup
	{
		public static void Init(int a_Actions)
		{
		}
	}

	public class MNDirectUIHelper
	{
		public static void BindHostActivity()
		{
		}

		public static void ShowDashboard()
		{
		}
	}
}

namespace PlayPhone.MultiNet.Core
{
	public class MNTools
	{
		public static void DLog(string a_Message)
		{
			UnityEngine.Debug.Log(a_Message);
		}
	}
}

namespace PlayPhone.MultiNet.Providers
{
	public class MNWSLeaderboardListItem
	{
		internal string m_NickName;

		public string GetUserNickName()
		{
			return m_NickName;
		}
	}

	public class MNWSInfoRequestLeaderboard
	{
		public delegate void RequestEventHandler(RequestResult a_Result);

		public class LeaderboardMode
		{
		}

		public class LeaderboardModeCurrentUser : LeaderboardMode
		{
			public LeaderboardModeCurrentUser(int a_Scope, int a_Period)
			{
			}
		}

		public class RequestResult
		{
			public MNWSLeaderboardListItem[] DataEntry;

			public override string ToString()
			{
				return "RequestResult: " + DataEntry.Length + " entries";
			}
		}

		internal RequestEventHandler m_Handler;

		public MNWSInfoRequestLeaderboard(LeaderboardMode a_Mode, RequestEventHandler a_Handler)
		{
			m_Handler = a_Handler;
		}
	}

	/// <summary>Answers at once, one entry a posted score, all for the device's own player.</summary>
	public class MNWSProvider
	{
		public static string m_PlayerNickName = "Player";

		public void Send(MNWSInfoRequestLeaderboard a_Request)
		{
			List<long> _scores = MNDirect.m_PostedScores;
			MNWSInfoRequestLeaderboard.RequestResult _result = new MNWSInfoRequestLeaderboard.RequestResult();
			_result.DataEntry = _scores.ConvertAll(s => new MNWSLeaderboardListItem { m_NickName = m_PlayerNickName }).ToArray();
			a_Request.m_Handler(_result);
		}
	}
}
