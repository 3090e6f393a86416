// Stand-in for the phone's platform behind ExternalInterfaceHandler (ads, in-app billing, the
// leaderboard, the rating prompt, the mic setting). None of those services is rebuilt: ads and
// the rating prompt are printed, billing answers unpaid, the leaderboard keeps the best score sent.
using System;

namespace Platform
{
	public static class PhonePlatform
	{
		static bool purchasesPaid;
		static int bestScore;

		public static bool IsMicOn { get; private set; }

		/// <summary>For a test's own call only: the answer billing gives from now on.</summary>
		public static void AnswerPurchasesForTest(bool paid)
		{
			purchasesPaid = paid;
		}

		public static string Request(string type, string data)
		{
			switch (type)
			{
				case "Show_FullScreen_Ads":
					Console.Error.WriteLine("[platform] full-screen ad shown (" + data + ")");
					return "true";
				case "Hide_Banner_Ads":
					Console.Error.WriteLine("[platform] banner hidden");
					return "true";
				case "Send_Score":
					int score;
					if (int.TryParse(data, out score) && score > bestScore) bestScore = score;
					return "true";
				case "Show_Score":
					Console.Error.WriteLine("[platform] leaderboard: best score " + bestScore);
					return "true";
				case "RateApplication":
					Console.Error.WriteLine("[platform] rating prompt shown");
					return "true";
				case "MicStatus":
					IsMicOn = data == "1";
					return "true";
				case "InAppConsumable":
				case "InAppNonConsumable":
					Console.Error.WriteLine("[platform] purchase " + data + (purchasesPaid ? ": paid" : ": not paid"));
					return purchasesPaid ? "true" : "false";
			}
			return "false";
		}
	}
}
