/*
 * Holds the game's tunable numbers and switches in one serializable class. These cover settings,
 * links, timers, prices, bonus tables, rewards, slow-motion options and input scoring ranges.
 * Fields with initializers start from those values and the rest from zero, false or null, unless a
 * serialized asset supplies values. Fields are also read by name: TuningDataWrapper.Value finds
 * them through reflection, and the debug menu passes setting names as strings. Renaming a field
 * therefore breaks those lookups without any compile error.
 */
using System;
using UnityEngine;

#region Base Game Data Class

[System.Serializable]
public class TuningData
{
	// BASE BOOLEANS
	
	public bool Setting_ScaleAudioWithGameSpeed = false;
	/// <summary>
	/// The debug menu toggles these two settings by passing their field names as strings.
	/// </summary>
	public bool Setting_UseInputMarkers = false;
	public bool Setting_AutoPlay = false;
	
	// BASE STRINGS
	
	public string URL_TechDeckUnderground;
	public string URL_TechDeckScanInfoPage;
	public string URL_TechDeckPrivacyPolicy;
	public string URL_TechDeckCustomerSupport;
	public string URL_TechDeckHomePage;
	
	// BASE TIMES
	
	public int Time_ComeBackReminderInHours1;
	public int Time_ComeBackReminderInHours2;
	public int Time_ComeBackReminderInHours3;
	/// <summary>
	/// Only the reminder fields name their unit (hours); nothing in this class fixes the unit of
	/// the other Time_ values.
	/// </summary>
	public int Time_ToRegen1Energy;
	public int Time_ToRegen1Injury;
	
	public int Time_ToResetInviteCount;
	
	public int Time_TuneUpDurationSmall;
	public int Time_TuneUpDurationMedium;
	public int Time_TuneUpDurationLarge;
	
	/// <summary>
	/// The T1 to T5 suffixes pair these delivery times with Price_ToDeliverT1 to T5 below.
	/// </summary>
	public int Time_ToDeliverT1;
	public int Time_ToDeliverT2;
	public int Time_ToDeliverT3;
	public int Time_ToDeliverT4;
	public int Time_ToDeliverT5;
	
	public int Time_EventsPlayedBetweenDeals;
	public int Time_EventsPlayedBetweenGoBuyBoardReminder;
	public int Time_EventsPlayedBetweenBoardDeals;
	
	public int Time_InterstitialAdStartupDelay;
	public int Time_InterstitialIntervalDelay;
	
	// PLAYER BASE STUFFS
	
	public int Character_MaxLevel;
	public int Character_LevelPremiumCurrencyCost;
	public int Character_LevelBaseCurrencyCost;
	public int Character_LevelBaseCurrencyUnlockMulti;
	
	public int Player_DailyPremiumCurrencyAmountGiven;
	public int Player_DailyBaseCurrencyAmountGiven;
	
	/// <summary>
	/// The tap ring defaults to outer 500 and inner 100, and the other input ring to outer 500 and
	/// inner 150.
	/// </summary>
	public int Input_TapOuterSize = 500;
	public int Input_TapInnerSize = 100;
	
	public int Input_OuterSize = 500;
	public int Input_InnerSize = 150;
	
	public bool Input_FadeInOuterRing = false;
	public bool Input_InvertLongNote = false;
	
	
	// base float inits
	// default to hard min/maxes
	
	public float Input_RandomXMax = 135.0f;
	/// <summary>
	/// X is symmetric at plus or minus 135, while Y is not: it spans 360, from -160 up to 200.
	/// </summary>
	public float Input_RandomXMin = -135.0f;
	
	public float Input_RandomYMax = 200.0f;
	public float Input_RandomYMin = -160.0f;
	
	public float Input_ScreenSafeWidth = 480.0f;
	
	public float Input_EarlyInputPenalty = 0.01f;
	public float Input_AnalogScoreStartPct = 0.7f;
	
	/// <summary>
	/// With the defaults, three bad inputs are allowed before a bail, and the debounce value is
	/// 0.5.
	/// </summary>
	public int Input_NumBadInputsBeforeBail = 3;
	public float Input_BadInputDebounceTime = 0.5f;
	
	/// <summary>
	/// With the defaults, five taps at 0.08 each add 0.4, the same amount as one unit of drain.
	/// </summary>
	public float Input_TapDrainRate = 0.4f;
	public float Input_TapFillPerTap = 0.08f;
	
	public float Input_MarkerLifeTime = 2.5f;
	
	/// <summary>
	/// Defaults are 30 for easy and 2 for hard.
	/// </summary>
	public float Input_BaseValue_Easy = 30;
	public float Input_BaseValue_Hard = 2;
	
	public float Gameplay_BailResultsScreenDelay;
	
	public bool Gameplay_SlowMo_useBloom;
	public bool Gameplay_SlowMo_useFisheye;
	public bool Gameplay_SlowMo_useFOV;
	
	public float Gameplay_SlowMo_FadeInTime;
	public float Gameplay_SlowMo_FadeInFast;
	public float Gameplay_SlowMo_FadeOutTime;
	public float Gameplay_SlowMo_Speed;
	public float Gameplay_SlowMo_SlowerSpeed;
	public float Gameplay_SlowMo_FOV;
	public float Gameplay_SlowMo_Bloom;
	public float Gameplay_SlowMo_xFisheye;
	public float Gameplay_SlowMo_yFisheye;
	
	public float Gameplay_Default_FOV;
	public float Gameplay_WarmupTime;
	
	public int Price_ToFillEnergy;
	public int Price_ToHealInjuries;
	
	public int Price_ForTuneUpSmall;
	public int Price_ForTuneUpMedium;
	public int Price_ForTuneUpLarge;
	
	public int Price_ToDeliverT1;
	public int Price_ToDeliverT2;
	public int Price_ToDeliverT3;
	public int Price_ToDeliverT4;
	public int Price_ToDeliverT5;
	
	public int Price_ToWin;
	
	/// <summary>
	/// TuningDataWrapper.Value reads these fields as "Price_ToUnlock" plus a map's name, so new
	/// maps need a field named in exactly that pattern.
	/// </summary>
	public int Price_ToUnlockSunset;
	public int Price_ToUnlockDowntown;
	public int Price_ToUnlockSkatepark;
	
	public int Price_ToDiamondTuneUp;
	public int Price_ToPlatinumTuneUp;
	
	public float ColBonus_TuneUpPlatinum;
	public float ColBonus_TuneUpDiamond;
	public float ColBonus_TuneUpFree;
	
	/// <summary>
	/// Six series (DisableBails, AutoPlay, Cash, Score, TuneUp, Energy), each with values at
	/// suffixes 0 to 5, giving 36 fields in all.
	/// </summary>
	public float ColBonus_DisableBails_0;
	public float ColBonus_DisableBails_1;
	public float ColBonus_DisableBails_2;
	public float ColBonus_DisableBails_3;
	public float ColBonus_DisableBails_4;
	public float ColBonus_DisableBails_5;
	public float ColBonus_AutoPlay_0;
	public float ColBonus_AutoPlay_1;
	public float ColBonus_AutoPlay_2;
	public float ColBonus_AutoPlay_3;
	public float ColBonus_AutoPlay_4;
	public float ColBonus_AutoPlay_5;
	public float ColBonus_Cash_0;
	public float ColBonus_Cash_1;
	public float ColBonus_Cash_2;
	public float ColBonus_Cash_3;
	public float ColBonus_Cash_4;
	public float ColBonus_Cash_5;
	public float ColBonus_Score_0;
	public float ColBonus_Score_1;
	public float ColBonus_Score_2;
	public float ColBonus_Score_3;
	public float ColBonus_Score_4;
	public float ColBonus_Score_5;
	public float ColBonus_TuneUp_0;
	public float ColBonus_TuneUp_1;
	public float ColBonus_TuneUp_2;
	public float ColBonus_TuneUp_3;
	public float ColBonus_TuneUp_4;
	public float ColBonus_TuneUp_5;
	public float ColBonus_Energy_0;
	public float ColBonus_Energy_1;
	public float ColBonus_Energy_2;
	public float ColBonus_Energy_3;
	public float ColBonus_Energy_4;
	public float ColBonus_Energy_5;
	
	public int Reward_ForFacebookLogin;
	public int Reward_ForTwitterPost;
	public int Reward_ForFirstBoardPurchase;
	public int Reward_ForDailyChallenge;
	public int Reward_ForComingBackToGame;
	public int Reward_ForScanningEligibleDeck;
	public int Reward_ForInvitingFriend;
	
	public float Reward_PerfectInputMultiplier;
	public float Reward_CashInputMultiplier;
	public float Reward_ComboInputMultiplier;
	public float Reward_StreakInputMultiplier;
	public float Reward_NoMissesMultiplier;
	public float Reward_PerfectRunMultiplier;
	
	public float Reward_ForAcceptingDiscount;
	public float Reward_ForBoardSetDiscount;
	
	public float Tuning_Combo_PitchIncrement;
	public float Tuning_Difficulty_Hard;
	public float Tuning_Difficulty_Med;
	
	/// <summary>
	/// The names pair these cooldowns with the AutoPlay and DisableBails bonus series above.
	/// </summary>
	public int Tuning_AutoPlay_Cooldown;
	public int Tuning_DisableBails_Cooldown;
	
	public float Tuning_ScoreVariance;
	
	public float Tuning_DailyRewardMultiplier;
	
	public int Tuning_NumDailyChallenges;
	
	public int Tuning_NumInvitesPerTimePeriod;
	
	public float Tuning_InjuryStatPenalty;
	
	public float Tuning_LevelingCoefficient;
	public float Tuning_CashBonusCoefficient;
	public float Tuning_XPBonusCoefficient;
	public float Tuning_XPPurchaseBonusCoefficient;
	public float Tuning_PerfectInputCoefficient;
	
	public float Tuning_LevelToCashCoefficient;
	public float Tuning_LevelToDailyBonusCoefficient;
	
	/// <summary>
	/// Energy cap and low-energy threshold; the debug menu's energy actions change the NumEnergy
	/// stat.
	/// </summary>
	public int Tuning_LowEnergyThreshold;
	public int Tuning_MaxEnergy;
	public int Tuning_LevelCap;
	
	// -----------------------------------------------
	// Input Numbers
	// -----------------------------------------------
	
	public float Inpt_Sweet;
	
	/// <summary>
	/// Cash inputs take one value for each combination of difficulty (Easy, Hard), bound (Min, Max)
	/// and timing result (Early, Good, Perfect). The Norm and Hold groups repeat the same 12-field
	/// grid, making 36 fields in all.
	/// </summary>
	public float Inpt_Cash_Easy_Min_Early;
	public float Inpt_Cash_Easy_Min_Good;
	public float Inpt_Cash_Easy_Min_Perfect;
	
	public float Inpt_Cash_Easy_Max_Early;
	public float Inpt_Cash_Easy_Max_Good;
	public float Inpt_Cash_Easy_Max_Perfect;
	
	public float Inpt_Cash_Hard_Min_Early;
	public float Inpt_Cash_Hard_Min_Good;
	public float Inpt_Cash_Hard_Min_Perfect;
	
	public float Inpt_Cash_Hard_Max_Early;
	public float Inpt_Cash_Hard_Max_Good;
	public float Inpt_Cash_Hard_Max_Perfect;
	
	public float Inpt_Norm_Easy_Min_Early;
	public float Inpt_Norm_Easy_Min_Good;
	public float Inpt_Norm_Easy_Min_Perfect;
	
	public float Inpt_Norm_Easy_Max_Early;
	public float Inpt_Norm_Easy_Max_Good;
	public float Inpt_Norm_Easy_Max_Perfect;
	
	public float Inpt_Norm_Hard_Min_Early;
	public float Inpt_Norm_Hard_Min_Good;
	public float Inpt_Norm_Hard_Min_Perfect;
	
	public float Inpt_Norm_Hard_Max_Early;
	public float Inpt_Norm_Hard_Max_Good;
	public float Inpt_Norm_Hard_Max_Perfect;
	
	// hold
	public float Inpt_Hold_Easy_Min_Early;
	public float Inpt_Hold_Easy_Min_Good;
	public float Inpt_Hold_Easy_Min_Perfect;
	
	public float Inpt_Hold_Easy_Max_Early;
	public float Inpt_Hold_Easy_Max_Good;
	public float Inpt_Hold_Easy_Max_Perfect;
	
	public float Inpt_Hold_Hard_Min_Early;
	public float Inpt_Hold_Hard_Min_Good;
	public float Inpt_Hold_Hard_Min_Perfect;
	
	public float Inpt_Hold_Hard_Max_Early;
	public float Inpt_Hold_Hard_Max_Good;
	public float Inpt_Hold_Hard_Max_Perfect;
}

#endregion
