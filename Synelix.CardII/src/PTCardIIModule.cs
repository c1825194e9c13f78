/*
 * Maps between the reader's port enum, display names and list positions, and turns a raw CardInfo
 * read from the card into a PersonInfo. CardIIPort's three switch tables share one order,
 * COM01–COM16 at positions 0–15 and USB01–USB16 at 16–31, and the config form relies on that order
 * when it converts its selection. CardIIUtils parses the card's yyyyMMdd date strings into
 * DateTime values and remaps the gender and nation codes into display fields.
 */
using System;

namespace Synelix.CardII
{
    public static class CardIIPort
    {
        /// <summary>
        /// The numeric value, 1–16 for serial ports and 1001–1016 for USB, is what Reader passes to
        /// the library when opening a port and what SaveConfig writes to the ini file; for example,
        /// USB02 is 1002.
        /// </summary>
        public enum DataType
        {
            COM01 = 1, COM02 = 2, COM03 = 3, COM04 = 4, COM05 = 5, COM06 = 6, COM07 = 7, COM08 = 8,
            COM09 = 9, COM10 = 10, COM11 = 11, COM12 = 12, COM13 = 13, COM14 = 14, COM15 = 15, COM16 = 16,
            USB01 = 1001, USB02 = 1002, USB03 = 1003, USB04 = 1004, USB05 = 1005, USB06 = 1006, USB07 = 1007, USB08 = 1008,
            USB09 = 1009, USB10 = 1010, USB11 = 1011, USB12 = 1012, USB13 = 1013, USB14 = 1014, USB15 = 1015, USB16 = 1016,
        }

        /// <summary>
        /// Builds the port name text. Serial entries lose their leading zero (COM03 gives COM3),
        /// while USB entries keep their enum name. Any value not listed, such as (DataType)0, falls
        /// back to USB01.
        /// </summary>
        public static String ToLocal(DataType DT)
        {
            switch (DT)
            {
                case DataType.COM01:
                    return "COM1";
                case DataType.COM02:
                    return "COM2";
                case DataType.COM03:
                    return "COM3";
                case DataType.COM04:
                    return  "COM4";
                case DataType.COM05:
                    return "COM5";
                case DataType.COM06:
                    return "COM6";
                case DataType.COM07:
                    return "COM7";
                case DataType.COM08:
                    return "COM8";
                case DataType.COM09:
                    return "COM9";
                case DataType.COM10:
                    return "COM10";
                case DataType.COM11:
                    return "COM11";
                case DataType.COM12:
                    return  "COM12";
                case DataType.COM13:
                    return "COM13";
                case DataType.COM14:
                    return "COM14";
                case DataType.COM15:
                    return "COM15";
                case DataType.COM16:
                    return "COM16";
                case DataType.USB01:
                    return "USB01";
                case DataType.USB02:
                    return "USB02";
                case DataType.USB03:
                    return "USB03";
                case DataType.USB04:
                    return "USB04";
                case DataType.USB05:
                    return "USB05";
                case DataType.USB06:
                    return "USB06";
                case DataType.USB07:
                    return "USB07";
                case DataType.USB08:
                    return "USB08";
                case DataType.USB09:
                    return "USB09";
                case DataType.USB10:
                    return "USB10";
                case DataType.USB11:
                    return "USB11";
                case DataType.USB12:
                    return  "USB12";
                case DataType.USB13:
                    return "USB13";
                case DataType.USB14:
                    return "USB14";
                case DataType.USB15:
                    return "USB15";
                case DataType.USB16:
                    return "USB16";
                default:
                    return "USB01";
            }
        }

        /// <summary>
        /// Converts a list position to a port: 0 gives COM01, 15 gives COM16, 16 gives USB01 and 31
        /// gives USB16. Any other index, including -1 from a combo box with nothing selected,
        /// yields USB01.
        /// </summary>
        public static DataType IndexToDataType(Int32 dt)
        {
            switch (dt)
            {
                case 0:
                    return DataType.COM01;
                case 1:
                    return DataType.COM02;
                case 2:
                    return DataType.COM03;
                case 3:
                    return DataType.COM04;
                case 4:
                    return DataType.COM05;
                case 5:
                    return DataType.COM06;
                case 6:
                    return DataType.COM07;
                case 7:
                    return DataType.COM08;
                case 8:
                    return DataType.COM09;
                case 9:
                    return DataType.COM10;
                case 10:
                    return DataType.COM11;
                case 11:
                    return DataType.COM12;
                case 12:
                    return DataType.COM13;
                case 13:
                    return DataType.COM14;
                case 14:
                    return DataType.COM15;
                case 15:
                    return DataType.COM16;
                case 16:
                    return DataType.USB01;
                case 17:
                    return DataType.USB02;
                case 18:
                    return DataType.USB03;
                case 19:
                    return DataType.USB04;
                case 20:
                    return DataType.USB05;
                case 21:
                    return DataType.USB06;
                case 22:
                    return DataType.USB07;
                case 23:
                    return DataType.USB08;
                case 24:
                    return DataType.USB09;
                case 25:
                    return DataType.USB10;
                case 26:
                    return DataType.USB11;
                case 27:
                    return DataType.USB12;
                case 28:
                    return DataType.USB13;
                case 29:
                    return DataType.USB14;
                case 30:
                    return DataType.USB15;
                case 31:
                    return DataType.USB16;
                default:
                    return DataType.USB01;
            }
        }

        /// <summary>
        /// Inverse of IndexToDataType; for example, USB02 gives 17. An undefined value yields 0,
        /// which IndexToDataType maps to COM01 rather than USB01, so a round trip of an unknown
        /// port ends on COM01.
        /// </summary>
        public static Int32 DataTypeToIndex(DataType dt)
        {
            switch (dt)
            {
                case DataType.COM01:
                    return 0;
                case DataType.COM02:
                    return 1;
                case DataType.COM03:
                    return 2;
                case DataType.COM04:
                    return 3;
                case DataType.COM05:
                    return 4;
                case DataType.COM06:
                    return 5;
                case DataType.COM07:
                    return 6;
                case DataType.COM08:
                    return 7;
                case DataType.COM09:
                    return 8;
                case DataType.COM10:
                    return 9;
                case DataType.COM11:
                    return 10;
                case DataType.COM12:
                    return 11;
                case DataType.COM13:
                    return 12;
                case DataType.COM14:
                    return 13;
                case DataType.COM15:
                    return 14;
                case DataType.COM16:
                    return 15;
                case DataType.USB01:
                    return 16;
                case DataType.USB02:
                    return 17;
                case DataType.USB03:
                    return 18;
                case DataType.USB04:
                    return 19;
                case DataType.USB05:
                    return 20;
                case DataType.USB06:
                    return 21;
                case DataType.USB07:
                    return 22;
                case DataType.USB08:
                    return 23;
                case DataType.USB09:
                    return 24;
                case DataType.USB10:
                    return 25;
                case DataType.USB11:
                    return 26;
                case DataType.USB12:
                    return 27;
                case DataType.USB13:
                    return 28;
                case DataType.USB14:
                    return 29;
                case DataType.USB15:
                    return 30;
                case DataType.USB16:
                    return 31;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The form adds these names in the order returned and maps the chosen position through
        /// IndexToDataType. A selection therefore gives the port it shows only while this order
        /// matches the 0–31 positions above.
        /// </summary>
        public static String[] GetNameList()
        {
            return Enterprise.StringTool.GetEnumNameList(typeof(DataType));
        }
    }

    /// <summary>
    /// Conversion helpers for card data. The date helpers throw on malformed strings, and in
    /// CardInfo2PersonInfo only the start and expiry date parsing is shielded from that.
    /// </summary>
    public static class CardIIUtils
    {
        /// <summary>
        /// Reads the first eight characters of Birthday as yyyyMMdd: "19900507" gives 1990, 5 and
        /// 7, which are formatted as "1990-5-7" and parsed by Convert.ToDateTime. A string shorter
        /// than eight characters makes Substring throw, and non-digit parts make Convert.ToInt32
        /// throw.
        /// </summary>
        public static DateTime GetBirthday(CardInfo ACardInfo)
        {
            int year = Convert.ToInt32(ACardInfo.Birthday.Substring(0, 4));
            int month = Convert.ToInt32(ACardInfo.Birthday.Substring(4, 2));
            int day = Convert.ToInt32(ACardInfo.Birthday.Substring(6, 2));
            return Convert.ToDateTime(String.Format("{0}-{1}-{2}", year, month, day));
        }

        /// <summary>
        /// Same yyyyMMdd parsing as GetBirthday, applied to StartDate.
        /// </summary>
        public static DateTime GetStartDate(CardInfo ACardInfo)
        {
            int year = Convert.ToInt32(ACardInfo.StartDate.Substring(0, 4));
            int month = Convert.ToInt32(ACardInfo.StartDate.Substring(4, 2));
            int day = Convert.ToInt32(ACardInfo.StartDate.Substring(6, 2));
            return Convert.ToDateTime(String.Format("{0}-{1}-{2}", year, month, day));
        }

        /// <summary>
        /// Same yyyyMMdd parsing, applied to ExpiryDate; CardInfo2PersonInfo swallows any failure
        /// here.
        /// </summary>
        public static DateTime GetExpiryDate(CardInfo ACardInfo)
        {
            int year = Convert.ToInt32(ACardInfo.ExpiryDate.Substring(0, 4));
            int month = Convert.ToInt32(ACardInfo.ExpiryDate.Substring(4, 2));
            int day = Convert.ToInt32(ACardInfo.ExpiryDate.Substring(6, 2));
            return Convert.ToDateTime(String.Format("{0}-{1}-{2}", year, month, day));
        }

        /// <summary>
        /// Builds a fresh PersonInfo from the card fields, trimming Name. The gender and nation
        /// codes are parsed as integers, so a null or non-numeric code throws before the result is
        /// complete. Birthday parsing is not guarded, while validity-date parsing is.
        /// </summary>
        public static void CardInfo2PersonInfo(CardInfo ACardInfo, out PersonInfo APersonInfo)
        {
            APersonInfo = new PersonInfo();
            APersonInfo.Name = ACardInfo.Name.Trim();
            // Card code 1 stays 1, card code 2 becomes 0, and every other number becomes 2. For
            // example, a card gender of "2" produces Gender 0 and GenderName 女.
            Int32 wlTemp = Convert.ToInt32(ACardInfo.Gender.Trim());
            switch (wlTemp)
            {
                case 1:
                    APersonInfo.Gender = 1;
                    break;
                case 2:
                    APersonInfo.Gender = 0;
                    break;
                default:
                    APersonInfo.Gender = 2;
                    break;
            }
            // GenderName is derived from the remapped Gender, not from the card code.
            switch (APersonInfo.Gender)
            {
                case 1:
                    APersonInfo.GenderName = "男";
                    break;
                case 0:
                    APersonInfo.GenderName = "女";
                    break;
                default:
                    APersonInfo.GenderName = "未知";
                    break;
            }
            // The parsed nation code is used directly as the index into NationsConst.Nation to get
            // the display name; for example, "01" becomes 1.
            APersonInfo.Nation = Convert.ToInt32(ACardInfo.Nation.Trim());
            APersonInfo.NationName = NationsConst.Nation[APersonInfo.Nation];
            // Both the raw yyyyMMdd string and its parsed DateTime are kept.
            APersonInfo.Birthday = ACardInfo.Birthday;
            APersonInfo.Birthdate = GetBirthday(ACardInfo);
            APersonInfo.Address = ACardInfo.Address;
            APersonInfo.GrantDepartment = ACardInfo.GrantDepartment;
            APersonInfo.IDCardNo = ACardInfo.IDCardNo;
            // Start and Expiry are copied before parsing, so they survive a failure. If
            // GetStartDate throws, both StartDate and ExpiryDate keep their default DateTime; if
            // only GetExpiryDate throws, StartDate is set and ExpiryDate stays default. Because
            // the catch is empty, the photo is still copied.
            try
            {
                APersonInfo.Start = ACardInfo.StartDate;
                APersonInfo.Expiry = ACardInfo.ExpiryDate;
                APersonInfo.StartDate = GetStartDate(ACardInfo);
                APersonInfo.ExpiryDate = GetExpiryDate(ACardInfo);
            }
            catch
            {
            }
            APersonInfo.Photo = ACardInfo.Photo;
        }
    }
}
