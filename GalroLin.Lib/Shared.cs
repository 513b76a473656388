using System;

namespace GalroLin.Shared.Common
{
	/// <summary>
	/// Flags the maker's service can send to change how an app behaves.
	/// </summary>
	[Flags]
	public enum ServerOverrideFlags
	{
		None = 0,
		TrialEnabled = 1,
		FullVersion = 2,
	}
}

namespace GalroLin.Shared.Events
{
	/// <summary>
	/// What the apps report; app-specific ids start at 1000.
	/// </summary>
	public enum EventId
	{
		search2 = 1,
		appBarButtonClick = 2,
		askAboutRemoving = 3,
		AskAboutRate = 4,
		Rate = 5,
		MaybeLater = 6,
		NeverRate = 7,
		BuyPrompt = 8,
	}

	/// <summary>
	/// Where a buy prompt was shown from.
	/// </summary>
	public enum SettingsPageBuyPrompt
	{
		SettingsPage = 1,
	}
}

namespace GalroLin.Lib
{
	/// <summary>
	/// The maker's products, as the maker's service knows them.
	/// </summary>
	public enum ProductId
	{
		TO = 1,
		ToxicProducts = TO,
	}
}
