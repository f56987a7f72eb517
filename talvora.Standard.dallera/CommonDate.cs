/*
 * Checks fixed-width yyyy/MM/dd strings by parsing fixed offsets and bounding year, month and day,
 * and maps a date string to a Japanese era name via JapaneseCalendar. Unparseable input gives
 * false or an empty string; other exceptions are rethrown.
 */
using System;
using System.Globalization;

namespace talvora.Standard.dallera
{
	/// <summary>
	/// 日付クラス
	/// </summary>
	public class CommonDate
	{
		public CommonDate()
		{
		}
		
		/// <summary>
		/// オブジェクト破棄
		/// </summary>
		~CommonDate()
		{
			Dispose();
		}	

		/// <summary>
		/// オブジェクト破棄
		/// </summary>
		public void Dispose()
		{
 		}

		/// <summary>
		/// 正しい日付かどうかを調べる
		/// </summary>
		/// <param name="instrDate">日付文字列「2002/01/01」の形式のみ)</param>
		public bool IsDate(string instrDate)
		{
			//2002/01/01の形式のみ
			if (instrDate.Length != 10) return false;

			int lintYear;
			int lintMonth;
			int lintDay;
			int lintDays;

			try {

				//各引数で受け取った値が数値として変換できるかどうかを確認するため
				//try-catchを用いて、format例外をキャッチする

				lintYear = int.Parse(instrDate.Substring(0, 4)); 
				// Offsets 4 and 7 are never inspected; only the digit fields are parsed.
				lintMonth = int.Parse(instrDate.Substring(5, 2));
				lintDay = int.Parse(instrDate.Substring(8, 2));

				if(DateTime.MinValue.Year > lintYear || lintYear > DateTime.MaxValue.Year)
					return false;

				// These bounds are 1 and 12, which keeps DaysInMonth from throwing; for example,
				// 2002/02/30 then fails because February 2002 has 28 days.
				if(DateTime.MinValue.Month > lintMonth || lintMonth > DateTime.MaxValue.Month)
					return false;

				//その年の月の日数を取得
				lintDays = DateTime.DaysInMonth(lintYear, lintMonth);

				//各月の日数の最大値を超えた場合はfalse
				if(DateTime.MinValue.Day > lintDay || lintDay > lintDays)
					return false;
			}

			catch(System.FormatException ex)
			{
				Console.Write(ex.ToString());
				return false;
			}

			catch(Exception e) 
			{
				throw e;
			}

			return true;
		} //end IsDate

		/// <summary>
		/// 日付文字列から和暦に変換
		/// </summary>
		/// <param name="instrDate">日付文字列1900/01/01以降に限ります</param>
		/// <returns>和暦年を返します</returns>
		public string GetWareki(string instrDate)
		{
			// GetEra numbers eras from 1 (明治) to 5 (令和), so subtracting one indexes this array.
			string[] arrGengo = {"明治", "大正", "昭和", "平成", "令和"};

			try {

				//暦情報を取得する
				JapaneseCalendar clcJpCal = new JapaneseCalendar();

				//和暦年を求める
				string strResult = arrGengo[clcJpCal.GetEra(DateTime.Parse(instrDate))-1];

				return strResult;
			}
			catch(System.FormatException ex)
			{
				Console.Write(ex.ToString());
				return "";
			}

			catch(Exception e) 
			{
				throw e;
			}
		} // end GetWareki
	}
}
