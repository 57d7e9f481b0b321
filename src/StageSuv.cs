using UnityEngine;

/// ステージ
public enum StageSuv
{
	Stage_1		= 1,		/// 第1ステージ
	Stage_2		= 2,		/// 第2ステージ
	Stage_3		= 3,		/// 第3ステージ
	Stage_4		= 4,		/// 第4ステージ
	Stage_5		= 5,		/// 第5ステージ
	Stage_6		= 6,		/// 第6ステージ
	Stage_7		= 7,		/// 第7ステージ
	Stage_8		= 8,		/// 第8ステージ
	Stage_9		= 9,		/// 第9ステージ
	Stage_10	= 10,		/// 第10ステージ
	Stage_11	= 11,		/// 第11ステージ
	Stage_12	= 12,		/// 第12ステージ
	Stage_13	= 13,		/// 第13ステージ
	Stage_14	= 14,		/// 第14ステージ
	Stage_15	= 15,		/// 第15ステージ
	Stage_16	= 16,		/// 第16ステージ
	Stage_17	= 17,		/// 第17ステージ
	Stage_18	= 18,		/// 第18ステージ
	Stage_19	= 19,		/// 第19ステージ
	Stage_20	= 20,		/// 第20ステージ
	Stage_21	= 21,		/// 第21ステージ
	Stage_22	= 22,		/// 第22ステージ
	Stage_23	= 23,		/// 第23ステージ
	Stage_24	= 24,		/// 第24ステージ
	Stage_25	= 25,		/// 第25ステージ
	Stage_26	= 26,		/// 第26ステージ
	Stage_27	= 27,		/// 第27ステージ
	Stage_28	= 28,		/// 第28ステージ
	Stage_29	= 29,		/// 第29ステージ
	Stage_30	= 30,		/// 第30ステージ
	Stage_31	= 31,		/// 第31ステージ
	Stage_32	= 32,		/// 第32ステージ

	/// <summary>
	/// The rest stages follow stages 8, 16 and 24, as their names show, but their values come after
	/// stage 32.
	/// </summary>
	Rest_8			= 33,		///< 休憩ステージ
	Rest_16			= 34,		///< 休憩ステージ
	Rest_24			= 35,		///< 休憩ステージ

	Practice_1		= 36,		///< 練習ステージ
	Practice_2		= 37,		///< 練習ステージ
	Practice_3		= 38,		///< 練習ステージ
	Practice_4		= 39,		///< 練習ステージ
	Practice_5		= 40,		///< 練習ステージ
	Practice_6		= 41,		///< 練習ステージ
	Practice_7		= 42,		///< 練習ステージ
	Practice_8		= 43,		///< 練習ステージ
	Practice_9		= 44,		///< 練習ステージ
	Practice_10		= 45,		///< 練習ステージ
	Practice_11		= 46,		///< 練習ステージ
	Practice_12		= 47,		///< 練習ステージ
	Practice_13		= 48,		///< 練習ステージ
	Practice_14		= 49,		///< 練習ステージ
	Practice_15		= 50,		///< 練習ステージ

	Tutorial_1		= 51,		///< チュートリアル
	Tutorial_2		= 52,		///< チュートリアル
	Tutorial_3		= 53,		///< チュートリアル
	Tutorial_4		= 54,		///< チュートリアル
	/// <summary>
	/// The title demo has the highest value, so range checks ending at Tutorial_4 leave it out.
	/// </summary>
	Demo_Title_1	= 55,		///< タイトルデモ
}
