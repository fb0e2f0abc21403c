/*
 * Keeps the conditions entered in a detailed filter dialog and applies them to a cartridge list,
 * returning the cartridges that pass all of them. Label conditions are space-separated keyword
 * sets checked by MatchWithKeyword. Remaining capacity and percent used are compared with ">" or
 * "<". Slot type and status must be checked in two lists of CCheckedItem built by the static
 * factories. ResetAllConditions sets the defaults, and CopyAllConditions duplicates another
 * filter's state, so changes to a copy's items leave the source's items unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// 任意条件に合致するカートリッジのリストを返すオブジェクト
	/// </summary>
	public class CCartFilterDetailed : CCartridgeFilter
	{
		// 詳細フィルタダイアログで入力された内容
		public string LabelStartsWith { get; set; }
		public string LabelEndsWith { get; set; }
		public string LabelContains { get; set; }
		public string RemainingCondition { get; set; }
		public ulong Remaining { get; set; }
		public string RemainingUnit { get; set; }
		public string PercentUsedCondition { get; set; }
		public int PercentUsed { get; set; }
		public string Address { get; set; }

		/// <summary>
		/// Filled by these initializers, then replaced again by either constructor through
		/// ResetAllConditions or CopyAllConditions.
		/// </summary>
		protected List<CCheckedItem> m_roLocationCheckedItemList = GetSlotTypeItemList();
		protected List<CCheckedItem> m_roStatusCheckedItemList = GetStatusItemList();

		public IEnumerable<CCheckedItem> SlotTypeItemList
		{
			get { return m_roLocationCheckedItemList; }
		}
		
		public IEnumerable<CCheckedItem> StatusItemList
		{
			get { return m_roStatusCheckedItemList; }
		}
		
		/// <summary>
		/// スロットの種類のチェック項目一覧
		/// </summary>
		/// <returns></returns>
		static public List<CCheckedItem> GetSlotTypeItemList()
		{
			List<CCheckedItem> roResult = new List<CCheckedItem>();
			roResult.Add(new CCheckedItem(CCartridge.ESlotType.MediumTransportElement));
			roResult.Add(new CCheckedItem(CCartridge.ESlotType.MediumStorageElement));
			roResult.Add(new CCheckedItem(CCartridge.ESlotType.ImportExportSlot));
			roResult.Add(new CCheckedItem(CCartridge.ESlotType.DataTransferElement));
			// Sort uses CCheckedItem.CompareTo, so the items end up in order of their display
			// text, not in enum order.
			roResult.Sort();
			return roResult;
		}
		
		/// <summary>
		/// カートリッジの状態チェック項目一覧
		/// </summary>
		/// <returns></returns>
		static public List<CCheckedItem> GetStatusItemList()
		{
			List<CCheckedItem> roResult = new List<CCheckedItem>();
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Unknown));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.ValidLTFS));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.WriteProtected));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Warning));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Critical));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Unavailable));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.InvalidLTFS));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Unformatted));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Inaccessible));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Error));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.NonSupported));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Duplicated));
			roResult.Add(new CCheckedItem(CCartridge.EStatus.Cleaning));
			// Ordered by display text as well; every item starts checked, since the constructor's
			// isChecked defaults to true.
			roResult.Sort();
			return roResult;
		}

		public override string Name
		{
			get { return "Detailed Filter..."; }
		}
		
		/// <summary>
		/// チェックボックス項目
		/// </summary>
		public class CCheckedItem : IComparable
		{
			public bool IsChecked { get; set; }
			/// <summary>
			/// システム内に一意なID
			/// </summary>
			public string ItemID { get; set; }
			/// <summary>
			/// 外部向に表示するテキスト
			/// </summary>
			public string ItemText { get; set; }
			
			/// <summary>
			/// Orders by ItemText using the string's culture-sensitive CompareTo.
			/// </summary>
			public int CompareTo(object roOther)
			{
				CCheckedItem roOtherItem = roOther as CCheckedItem;
				if (!ReferenceEquals(roOtherItem, null))
					return ItemText.CompareTo(roOtherItem.ItemText);
				return 1;	// どうせ使われることは無いのでこのままにする
			}
			
			public override string ToString()
			{
				return ItemText;
			}
			
			/// <summary>
			/// Copies one item so that checking or unchecking the copy does not change the source
			/// item.
			/// </summary>
			public CCheckedItem(CCheckedItem roSrc)
			{
				IsChecked = roSrc.IsChecked;
				ItemID	 = string.Copy(roSrc.ItemID);
				ItemText = string.Copy(roSrc.ItemText);
			}
			
			public CCheckedItem(CCartridge.ESlotType eSlotType, bool isChecked=true)
			{
				IsChecked = isChecked;
				ItemID = eSlotType.ToString();
				ItemText = CCartridge.GetSlotTypeString(eSlotType);
			}

			public CCheckedItem(CCartridge.EStatus eStatus, bool isChecked=true)
			{
				IsChecked = isChecked;
				ItemID = eStatus.ToString();
				ItemText = CCartridge.GetStatusString(eStatus);
			}
		}	// end of class CCheckedItem
		
		public CCartFilterDetailed()
		{
			ResetAllConditions();
		}
		
		public CCartFilterDetailed(CCartFilterDetailed roSrc)
		{
			CopyAllConditions(roSrc);
		}
		
		/// <summary>
		/// Empty condition strings switch the matching tests in Filter off, and fresh lists with
		/// every item checked let any listed slot type and status pass, so a reset filter keeps
		/// every cartridge whose slot type and status appear in the lists.
		/// </summary>
		public void ResetAllConditions()
		{
			LabelStartsWith = "";
			LabelEndsWith = "";
			LabelContains = "";
			RemainingCondition = "";
			Remaining = 0;
			RemainingUnit = "MiB";
			PercentUsedCondition = "";
			PercentUsed = 0;
			m_roLocationCheckedItemList = GetSlotTypeItemList();
			m_roStatusCheckedItemList = GetStatusItemList();
			Address = "";
		}
		
		/// <summary>
		/// string.Copy throws on null, so the source's label and address texts must not be null;
		/// both item lists are rebuilt from per-item copies.
		/// </summary>
		public void CopyAllConditions(CCartFilterDetailed roSrc)
		{
			LabelStartsWith = string.Copy(roSrc.LabelStartsWith);
			LabelEndsWith = string.Copy(roSrc.LabelEndsWith);
			LabelContains = string.Copy(roSrc.LabelContains);
			RemainingCondition = roSrc.RemainingCondition;
			Remaining = roSrc.Remaining;
			RemainingUnit = roSrc.RemainingUnit;
			PercentUsedCondition = roSrc.PercentUsedCondition;
			PercentUsed = roSrc.PercentUsed;
			
			m_roLocationCheckedItemList = new List<CCheckedItem>();
			foreach (var Item in roSrc.m_roLocationCheckedItemList)
				m_roLocationCheckedItemList.Add(new CCheckedItem(Item));
			
			Address = string.Copy(roSrc.Address);
			
			m_roStatusCheckedItemList = new List<CCheckedItem>();
			foreach (var Item in roSrc.m_roStatusCheckedItemList)
				m_roStatusCheckedItemList.Add(new CCheckedItem(Item));
		}
		
		/// <summary>
		/// 指定したスロットの種類のチェック状態を返す
		/// </summary>
		protected bool IsChecked(IEnumerable<CCheckedItem> roItemList, string strItemID)
		{
			// Matches on ItemText, the display text, so callers pass display text; a name with no
			// matching item yields false, which makes Filter drop the cartridge.
			bool blResult = false;	// 見つからなかったらfalse
			var roCheckedItems = from roCheckedItem in roItemList
										where (roCheckedItem.ItemText.Equals(strItemID))
										select roCheckedItem;
			if (0 < roCheckedItems.Count())
				blResult = roCheckedItems.ElementAt(0).IsChecked;
			
			return blResult;
		}
		
		/// <summary>
		/// 指定したスロットの種類のチェック状態を変更する
		/// </summary>
		protected void SetChecked(IEnumerable<CCheckedItem> roItemList, string strItemID, bool isChecked=true)
		{
			// Unlike IsChecked this matches on ItemID, the enum name; an ID with no matching item
			// changes nothing.
			var roCheckedItems = from roCheckedItem in roItemList
										where (roCheckedItem.ItemID.Equals(strItemID))
										select roCheckedItem;
			if (0 < roCheckedItems.Count())
				roCheckedItems.ElementAt(0).IsChecked = isChecked;
		}
		
		public bool IsCheckedSlot(string slot)
		{
			// The cartridge's slot text is turned into display text by GetSlotTypeString before
			// the lookup by ItemText.
			return IsChecked(m_roLocationCheckedItemList, CCartridge.GetSlotTypeString(slot));
		}
		
		public void SetChecked(CCartridge.ESlotType eSlotType, bool isChecked=true)
		{
			SetChecked(m_roLocationCheckedItemList, eSlotType.ToString(), isChecked);
		}
		
		public bool IsCheckedStatus(string status)
		{
			// The cartridge's Status text is used unchanged, so it must equal an item's display
			// text exactly to count as checked.
			return IsChecked(m_roStatusCheckedItemList, status);
		}
		
		public void SetChecked(CCartridge.EStatus eStatus, bool isChecked=true)
		{
			SetChecked(m_roStatusCheckedItemList, eStatus.ToString(), isChecked);
		}

		/// <summary>
		/// 与えられたパラメータをキーワード指定条件で評価
		/// </summary>
		/// <param name="strValue">キーワードを評価する対象の文字列</param>
		/// <param name="strKeyWords">スペースで区切ってマッチング条件として解釈するキーワード列</param>
		/// <param name="nPos">0:キーワードで始まる、-1:キーワードで終わる、それ以外:キーワードを含む</param>
		/// <param name="idxFound">マッチした位置を返す</param>
		/// <param name="strMatchedKeyword">実際にマッチしたキーワードの内容</param>
		/// <returns></returns>
		public bool MatchWithKeyword(string strValue, string strKeyWords, int nPos,
		                            out int idxFound, out string strMatchedKeyword)
		{
			bool blResult = false;
			idxFound = -1;
			strMatchedKeyword = "";
			// Blank or null keyword text matches nothing and returns false with idxFound -1 and an
			// empty keyword; Filter tests for blank text before calling, so there it means the
			// condition is off.
			if (false == string.IsNullOrWhiteSpace(strKeyWords)) {
				string [] astrKeywords = strKeyWords.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
				// Keywords are tried left to right and the first that passes wins, so several
				// keywords act as alternatives: with value "AB12" and keywords "XY AB" under nPos
				// 0, "XY" is not found and "AB" is found at 0, giving true, idxFound 0 and "AB".
				for (int x=0; x<astrKeywords.Length; x++) {
					int idx = strValue.IndexOf(astrKeywords[x]);
					if (0 <= idx) {
						switch (nPos) {
							case 0:
								// IndexOf gives the first occurrence, so the keyword matches only
								// if that occurrence is at position 0.
								blResult = (0==idx);
								break;
							case -1:
								// The last occurrence is the one that can end the text: for "1A1"
								// with keyword "1", idx is 2, the end position.
								idx = strValue.LastIndexOf(astrKeywords[x]);
								blResult = (idx == (strValue.Length - astrKeywords[x].Length));
								break;
							default:
								// Any other nPos, such as the 1 that Filter passes, only needs the
								// keyword to occur somewhere.
								blResult = true;
								break;
						}
						if (true == blResult) {
							idxFound = idx;
							strMatchedKeyword = astrKeywords[x];
							break;
						}
					}
				}
			}
			return blResult;
		}
		
		/// <summary>
		/// 条件に合致したカートリッジのリストを返す
		/// </summary>
		public override IList<CCartridge> Filter(IList<CCartridge> roToBeFiltered)
		{
			List<CCartridge> roResult = new List<CCartridge>();
			int idx;
			string strKeyword;
			
			// The conditions run in order (label start, label end, label contains, remaining,
			// percent used, slot type, address, status), and a cartridge failing any of them is
			// left out.
			foreach (var roCartridge in roToBeFiltered) {
				if (true == string.IsNullOrWhiteSpace(LabelStartsWith)
				    || MatchWithKeyword(roCartridge.Label, LabelStartsWith, 0, out idx, out strKeyword)) {
					if (true == string.IsNullOrWhiteSpace(LabelEndsWith)
					    || MatchWithKeyword(roCartridge.Label, LabelEndsWith, -1, out idx, out strKeyword)) {
						if (true == string.IsNullOrWhiteSpace(LabelContains)
						    || MatchWithKeyword(roCartridge.Label, LabelContains, 1, out idx, out strKeyword)) {
							if (false == string.IsNullOrWhiteSpace(RemainingCondition)) {
								// When a capacity condition is set, a cartridge with invalid
								// capacity data is excluded rather than passed.
								if (false == roCartridge.IsCapacityValid) {
									// Skip, because capacity information is invalid
									continue;
								}
								// Builds a text like "100MiB" so ParseKibibyte turns the value and
								// unit into bytes, the unit of the cartridge's Remaining.
								ulong ulRemainingBytes = CCartridge.ParseKibibyte(string.Format("{0}{1}", Remaining, RemainingUnit));
								bool blCondition = false;
								// Both comparisons are strict, so remaining bytes equal to the
								// threshold fail either way; a non-empty condition other than ">"
								// or "<" leaves blCondition false and excludes the cartridge.
								switch (RemainingCondition) {
								case ">":
									blCondition = (roCartridge.Remaining > ulRemainingBytes);
									break;
								case "<":
									blCondition = (roCartridge.Remaining < ulRemainingBytes);
									break;
								}
								if (false == blCondition) {
									continue;
								}
							}
							if (false == string.IsNullOrWhiteSpace(PercentUsedCondition)) {
								if (false == roCartridge.IsCapacityValid) {
									// Skip, because capacity information is invalid
									continue;
								}
								bool blCondition = false;
								// Same rule for percent used: ">" with 80 keeps a cartridge at 81
								// and drops one at exactly 80.
								switch (PercentUsedCondition) {
								case ">":
									blCondition = (roCartridge.PercentUsed > PercentUsed);
									break;
								case "<":
									blCondition = (roCartridge.PercentUsed < PercentUsed);
									break;
								}
								if (false == blCondition) {
									continue;
								}
							}
							if (IsCheckedSlot(roCartridge.SlotType)) {
								if (false == string.IsNullOrWhiteSpace(Address)) {
									// The slot address text must end with one of the keywords, so
									// "12" keeps slots 12 and 112 but not 120.
									if (false == MatchWithKeyword(roCartridge.SlotAddress.ToString(), Address, -1, out idx, out strKeyword))
										continue;
								}
								// Status is checked last; only a cartridge whose status item is
								// checked is added to the result.
								if (IsCheckedStatus(roCartridge.Status)) {
									roResult.Add(roCartridge);
								}
							}
						}
					}
				}
			}
			
			return roResult;
		}
	}
}
