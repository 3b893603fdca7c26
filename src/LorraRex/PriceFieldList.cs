/*
 * Defines a fixed catalogue of price-table columns as an ArrayList of boxed typeField values,
 * built once in the constructor. Each entry pairs a display name with a title that swaps spaces
 * for underscores, a column type and a selection flag that starts true.
 */
using System.Collections;

namespace LorraRex
{
    /// <summary>
    /// 価格情報の中から任意でフィールドを選択する為の構造体リスト
    /// </summary>
    public class PriceFieldList : ArrayList
    {
        /// <summary>
        /// コントロールライン
        /// </summary>
        private QSRC.typeCO_LINE m_currentline;

        /// <summary>
        /// Because entries are stored boxed, changing a flag means unboxing an item, editing the
        /// copy and storing it back.
        /// </summary>
        public struct typeField
        {
            public string fieldname;
            public string fieldtitle;
            public bool bSelected;
            public string fieldtype;
        }

        public PriceFieldList()
        {
            // One local is reused: each Add boxes a copy, and bSelected, set only once, carries
            // into all seven entries.
            typeField f;

            f.bSelected = true;
            f.fieldname  = "Item NO";
            f.fieldtitle = "Item_No";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname  = "Quantity";
            f.fieldtitle = "Quantity";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname  = "Rev";
            f.fieldtitle = "Rev";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname = "Item Description";
            f.fieldtitle = "Item_Description";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname = "Positioner";
            f.fieldtitle = "Positioner";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname = "Unit Price";
            f.fieldtitle = "Unit_Price";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

            f.fieldname = "Net Price";
            f.fieldtitle = "Net_Price";
            f.fieldtype = "VARCHAR(255)";
            this.Add(f);

        }
    }
}
