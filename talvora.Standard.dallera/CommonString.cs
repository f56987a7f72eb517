using System;
using System.Text;

namespace talvora.Standard.dallera
{
	/// <summary>
	/// 文字列クラス
	/// </summary>
	public class CommonString
	{
		public CommonString()
		{
		}
		
		/// <summary>
		/// オブジェクト破棄
		/// </summary>
		~CommonString()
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
		/// バイト数を返します
		/// </summary>
		/// <param name="instrTarget">長さを求める文字列</param>
		/// <returns>バイト数</returns>
		public int LenB(string instrTarget)
		{

						// Counts Shift_JIS bytes, so a full-width character counts as 2 and ASCII
						// as 1; "aあ" gives 3.
						return Encoding.GetEncoding("Shift_JIS").GetByteCount(instrTarget);  

		} //end LenB

		/// <summary>
		/// 先頭から指定文字を返します
		/// </summary>
		/// <param name="instrTarget">先頭から指定文字を取り出す文字列</param>
		/// <param name="inintLength">取り出す文字数</param>
		/// <returns>検索した文字列</returns>
		public string Left(string instrTarget, int inintLength)
		{
			// A length beyond the string returns it whole instead of letting Substring throw; a
			// negative length still throws.
			if (inintLength > instrTarget.Length) return instrTarget;
			return instrTarget.Substring(0, inintLength);

		} //end Left

		/// <summary>
		/// 後尾から指定文字を返します
		/// </summary>
		/// <param name="instrTarget">後尾から指定文字を取り出す文字列</param>
		/// <param name="inintLength">取り出す文字数</param>
		/// <returns>検索した文字列</returns>
		public string Right(string instrTarget, int inintLength)
		{
			if (inintLength > instrTarget.Length) return instrTarget;
			// Takes the last inintLength characters: "ABCDE" with 2 starts at index 3 and gives
			// "DE".
			return instrTarget.Substring(instrTarget.Length-inintLength);

		} //end Right


		/// <summary>
		/// 全角文字列を16進コードに変換する
		/// </summary>
		/// <param name="instrTarget">変換する文字列</param>
		public string ChangeHex(string instrTarget)
		{
			string lstrHex = "";

			try {

				Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
				byte[] lbytes = sjisEnc.GetBytes(instrTarget);

				foreach (byte b in lbytes) {
					// Each byte is written in hex without zero padding, so a byte below 0x10
					// yields one digit and the output cannot always be split back into bytes.
					lstrHex += Convert.ToString(b, 16) ;
				}
			
				return lstrHex;
			}
			catch(Exception e) 
			{
				throw e;
			}
		}


	}
}
