/*
 * Maps report fonts to font file paths under the system Fonts folder. PDFFontName pairs a face
 * name with a file path. PDFFontNames keeps two lists of them: a fixed table of twenty Chinese
 * faces with set file names, and every .ttf file found in the folder, named by
 * Win32.GetFontNameByFontFile. GetFontFileName goes from a System.Drawing Font to a path, and
 * GetFontNameByFontFileName goes from a file name back to a face name. Each list is built on its
 * first read and kept for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Collections;
using Synelix.Enterprise;

namespace Synelix.Report.Filter.PDF
{
    /// <summary>
    /// A face name and a file path, both replaceable after construction.
    /// </summary>
    internal class PDFFontName
    {

        private string FFaceName;
        private string FFileName;

        internal PDFFontName(string facename, string filename) {
            FFaceName = facename;
            FFileName = filename;
        }

        internal string FaceName {
            get {
                return FFaceName;
            }
            set {
                FFaceName = value;
            }
        }

        public string FileName {
            get {
                return FFileName;
            }
            set {
                FFileName = value;
            }
        }
    }

    internal class PDFFontNames
    {

        #region 固有成员变量定义..
        /// <summary>
        /// Every .ttf file in the Fonts folder, filled on first access by ReportPDFFontNameList.
        /// </summary>
        private PDFFontName[] FReportPDFFontNameList;
        /// <summary>
        /// The twenty fixed Chinese entries, in the order both lookup methods search them.
        /// </summary>
        private PDFFontName[] FReportPDFFontName_Chinese;

        /// <summary>
        /// One cached entry per fixed Chinese face, each created on the first read of its property.
        /// </summary>
        private PDFFontName FPDFFont_FZSTK;
        private PDFFontName FPDFFont_MSYH;
        private PDFFontName FPDFFont_MSYHBD;
        private PDFFontName FPDFFont_simfang;
        private PDFFontName FPDFFont_simhei;
        private PDFFontName FPDFFont_simkai;
        private PDFFontName FPDFFont_simsun;
        private PDFFontName FPDFFont_newsimsun;
        private PDFFontName FPDFFont_SIMYOU;
        private PDFFontName FPDFFont_STCAIYUN;
        private PDFFontName FPDFFont_STFANGSO;
        private PDFFontName FPDFFont_STHUPO;
        private PDFFontName FPDFFont_STKAITI;
        private PDFFontName FPDFFont_STLITI;
        private PDFFontName FPDFFont_STSONG;
        private PDFFontName FPDFFont_STXIHEI;
        private PDFFontName FPDFFont_STXINGKA;
        private PDFFontName FPDFFont_STXINWEI;
        private PDFFontName FPDFFont_STZHONGS;
        private PDFFontName FPDFFont_SURSONG;
        #endregion

        /// <summary>
        /// Scans the Fonts folder once and keeps only names that end in "ttf" after lower-casing,
        /// so .ttc and other font files are left out. Names from Win32.GetFontNameByFontFile are
        /// not filtered, so when two files share a name the first one listed wins in lookups. If no
        /// file qualifies, an Exception is thrown and the field stays null, so the next read scans
        /// again.
        /// </summary>
        internal PDFFontName[] ReportPDFFontNameList {
            get {
                if (object.ReferenceEquals(FReportPDFFontNameList, null)) {
                    string FontPath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                    DirectoryInfo FolderInfo = new DirectoryInfo(FontPath);
                    FileInfo[] FileInfos = FolderInfo.GetFiles();
                    ArrayList list = new ArrayList();
                    for (int i = 0; i < FileInfos.Length; i++) {
                        if (FileInfos[i].FullName.ToLower().EndsWith("ttf")) {
                            string FileFontName = Win32.GetFontNameByFontFile(FileInfos[i].FullName);
                            list.Add(new PDFFontName(FileFontName , FileInfos[i].FullName));
                        }
                    }
                    if (list.Count > 0) {
                        FReportPDFFontNameList = new PDFFontName[list.Count];
                        list.CopyTo(FReportPDFFontNameList);
                    }
                    else {
                        throw new Exception("没有发现任何可用字体!");
                    }
                }
                return FReportPDFFontNameList;
            }
        }

        #region ..个别中文字体的读取..

        /// <summary>
        /// Each fixed entry's path is the Fonts folder joined with a set file name; whether the
        /// file exists is not checked here.
        /// </summary>
        public PDFFontName PDFFont_FZSTK {
            get {
                if (object.ReferenceEquals(FPDFFont_FZSTK, null)) {
                    FPDFFont_FZSTK = new PDFFontName("方正舒体",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "FZSTK.TTF"));
                }
                return FPDFFont_FZSTK;
            }
        }

        public PDFFontName PDFFont_MSYH {
            get {
                if (object.ReferenceEquals(FPDFFont_MSYH, null)) {
                    FPDFFont_MSYH = new PDFFontName("微软雅黑",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "MSYH.TTF"));
                }
                return FPDFFont_MSYH;
            }
        }

        public PDFFontName PDFFont_MSYHBD {
            get {
                if (object.ReferenceEquals(FPDFFont_MSYHBD, null)) {
                    // The face carries a ",Bold" suffix, the same form GetFontFileName builds for
                    // bold fonts with GdiCharSet 1, so a bold font of the MSYH face resolves to
                    // this entry.
                    FPDFFont_MSYHBD = new PDFFontName("微软雅黑,Bold", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "MSYHBD.TTF"));
                }
                return FPDFFont_MSYHBD;
            }
        }

        public PDFFontName PDFFont_simfang {
            get {
                if (object.ReferenceEquals(FPDFFont_simfang, null)) {
                    FPDFFont_simfang = new PDFFontName("仿宋体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simfang.ttf"));
                }
                return FPDFFont_simfang;
            }
        }

        public PDFFontName PDFFont_simhei {
            get {
                if (object.ReferenceEquals(FPDFFont_simhei, null)) {
                    FPDFFont_simhei = new PDFFontName("黑体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simhei.ttf"));
                }
                return FPDFFont_simhei;
            }
        }

        public PDFFontName PDFFont_simkai {
            get {
                if (object.ReferenceEquals(FPDFFont_simkai, null)) {
                    FPDFFont_simkai = new PDFFontName("楷体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simkai.ttf"));
                }
                return FPDFFont_simkai;
            }
        }

        public PDFFontName PDFFont_simsun {
            get {
                if (object.ReferenceEquals(FPDFFont_simsun, null)) {
                    // This entry and PDFFont_newsimsun point at the same simsun.ttc file and
                    // differ only by the ",0" or ",1" kept at the end of the path.
                    FPDFFont_simsun = new PDFFontName("宋体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simsun.ttc,0"));
                }
                return FPDFFont_simsun;
            }
        }

        public PDFFontName PDFFont_newsimsun {
            get {
                if (object.ReferenceEquals(FPDFFont_newsimsun, null)) {
                    FPDFFont_newsimsun = new PDFFontName("新宋体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simsun.ttc,1"));
                }
                return FPDFFont_newsimsun;
            }
        }

        public PDFFontName PDFFont_SIMYOU {
            get {
                if (object.ReferenceEquals(FPDFFont_SIMYOU, null)) {
                    FPDFFont_SIMYOU = new PDFFontName("幼园", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "SIMYOU.ttf"));
                }
                return FPDFFont_SIMYOU;
            }
        }

        public PDFFontName PDFFont_STCAIYUN {
            get {
                if (object.ReferenceEquals(FPDFFont_STCAIYUN, null)) {
                    FPDFFont_STCAIYUN = new PDFFontName("华文彩云", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STCAIYUN.ttf"));
                }
                return FPDFFont_STCAIYUN;
            }
        }

        public PDFFontName PDFFont_STFANGSO {
            get {
                if (object.ReferenceEquals(FPDFFont_STFANGSO, null)) {
                    FPDFFont_STFANGSO = new PDFFontName("华文仿宋", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STFANGSO.ttf"));
                }
                return FPDFFont_STFANGSO;
            }
        }

        public PDFFontName PDFFont_STHUPO {
            get {
                if (object.ReferenceEquals(FPDFFont_STHUPO, null)) {
                    FPDFFont_STHUPO = new PDFFontName("华文琥珀", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STHUPO.ttf"));
                }
                return FPDFFont_STHUPO;
            }
        }

        public PDFFontName PDFFont_STKAITI {
            get {
                if (object.ReferenceEquals(FPDFFont_STKAITI, null)) {
                    FPDFFont_STKAITI = new PDFFontName("华文楷体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STKAITI.ttf"));
                }
                return FPDFFont_STKAITI;
            }
        }

        public PDFFontName PDFFont_STLITI {
            get {
                if (object.ReferenceEquals(FPDFFont_STLITI, null)) {
                    FPDFFont_STLITI = new PDFFontName("华文隶书", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STLITI.ttf"));
                }
                return FPDFFont_STLITI;
            }
        }

        public PDFFontName PDFFont_STSONG {
            get {
                if (object.ReferenceEquals(FPDFFont_STSONG, null)) {
                    FPDFFont_STSONG = new PDFFontName("华文宋体", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STSONG.ttf"));
                }
                return FPDFFont_STSONG;
            }
        }

        public PDFFontName PDFFont_STXIHEI {
            get {
                if (object.ReferenceEquals(FPDFFont_STXIHEI, null)) {
                    FPDFFont_STXIHEI = new PDFFontName("华文细黑", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STXIHEI.ttf"));
                }
                return FPDFFont_STXIHEI;
            }
        }

        public PDFFontName PDFFont_STXINGKA {
            get {
                if (object.ReferenceEquals(FPDFFont_STXINGKA, null)) {
                    FPDFFont_STXINGKA = new PDFFontName("华文行楷", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STXINGKA.ttf"));
                }
                return FPDFFont_STXINGKA;
            }
        }

        public PDFFontName PDFFont_STXINWEI {
            get {
                if (object.ReferenceEquals(FPDFFont_STXINWEI, null)) {
                    FPDFFont_STXINWEI = new PDFFontName("华文新魏", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STXINWEI.ttf"));
                }
                return FPDFFont_STXINWEI;
            }
        }

        public PDFFontName PDFFont_STZHONGS {
            get {
                if (object.ReferenceEquals(FPDFFont_STZHONGS, null)) {
                    FPDFFont_STZHONGS = new PDFFontName("华文中宋", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "STZHONGS.ttf"));
                }
                return FPDFFont_STZHONGS;
            }
        }

        public PDFFontName PDFFont_SURSONG {
            get {
                if (object.ReferenceEquals(FPDFFont_SURSONG, null)) {
                    FPDFFont_SURSONG = new PDFFontName("宋体-方正超大字符集", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "SURSONG.ttf"));
                }
                return FPDFFont_SURSONG;
            }
        }

        public PDFFontName[] ReportPDFFontName_Chinese {
            get {
                if (object.ReferenceEquals(FReportPDFFontName_Chinese, null)) {
                    // Reading this property creates all twenty fixed entries at once through their
                    // getters.
                    FReportPDFFontName_Chinese = new PDFFontName[]{
                    this.PDFFont_FZSTK,
                    this.PDFFont_MSYH,
                    this.PDFFont_MSYHBD,
                    this.PDFFont_simfang,
                    this.PDFFont_simhei,
                    this.PDFFont_simkai,
                    this.PDFFont_simsun,
                    this.PDFFont_newsimsun,
                    this.PDFFont_SIMYOU,
                    this.PDFFont_STCAIYUN,
                    this.PDFFont_STFANGSO,
                    this.PDFFont_STHUPO,
                    this.PDFFont_STKAITI,
                    this.PDFFont_STLITI,
                    this.PDFFont_STSONG,
                    this.PDFFont_STXIHEI,
                    this.PDFFont_STXINGKA,
                    this.PDFFont_STXINWEI,
                    this.PDFFont_STZHONGS,
                    this.PDFFont_SURSONG
                    };
                }
                return FReportPDFFontName_Chinese;
            }
        }

        #endregion

        #region 公共方法..
        /// <summary>
        /// Returns the path of the first entry whose face equals the built name, compared with
        /// case-sensitive string equality, or "" when nothing matches.
        /// </summary>
        internal String GetFontFileName(Font ft) {            
            String ReturnFontFileName = "";
            String FontName = ft.Name;

            // Only fonts with GdiCharSet 1 search the Chinese table. They first try the name with
            // ",Bold" and then ",Italic" appended, with no space, and then the bare name. A bold
            // italic font of the MSYH face becomes that face plus ",Bold,Italic", finds no entry,
            // and the retry with the bare name returns the MSYH.TTF path.
            if (ft.GdiCharSet == 1) {
                if (ft.Bold) {
                    FontName += ",Bold";
                }
                if (ft.Italic) {
                    FontName += ",Italic";
                }
                for (int i = 0; i < this.ReportPDFFontName_Chinese.Length; i++) {
                    if (this.ReportPDFFontName_Chinese[i].FaceName == FontName) {
                        ReturnFontFileName = this.ReportPDFFontName_Chinese[i].FileName;
                        break;
                    }
                }
                if (ReturnFontFileName == "") {
                    FontName = ft.Name ;
                    for (int i = 0; i < this.ReportPDFFontName_Chinese.Length; i++) {
                        if (this.ReportPDFFontName_Chinese[i].FaceName == FontName) {
                            ReturnFontFileName = this.ReportPDFFontName_Chinese[i].FileName;
                            break;
                        }
                    }
                }
            }

            // Used for any other charset, or when the Chinese table gave nothing. " Bold" and "
            // Italic" are appended with a space and compared with the names read from the .ttf
            // files. This step is what first scans the Fonts folder, so it can throw when no .ttf
            // file is found.
            if (ReturnFontFileName == "") {
                FontName = ft.Name ;
                if (ft.Bold) {
                    FontName += " Bold";
                }
                if (ft.Italic) {
                    FontName += " Italic";
                }
                for (int i = 0; i < this.ReportPDFFontNameList.Length; i++) {
                    if (this.ReportPDFFontNameList[i].FaceName == FontName) {
                        ReturnFontFileName = this.ReportPDFFontNameList[i].FileName;
                        break;
                    }
                }
            }
            return ReturnFontFileName;
        }

        /// <summary>
        /// Matches by file-name suffix, ignoring case, searching the Chinese table before the
        /// scanned list, and returns the face of the first entry whose stored path ends with the
        /// argument, or "" when none does. "SIMHEI.TTF" matches the path ending in simhei.ttf and
        /// returns PDFFont_simhei's face. The two simsun paths end in ",0" or ",1", so a query must
        /// include that suffix to match them.
        /// </summary>
        public String GetFontNameByFontFileName(String FontFileName) {
            String FileName = FontFileName;
            for (int i = 0; i < this.ReportPDFFontName_Chinese.Length; i++) {
                if (this.ReportPDFFontName_Chinese[i].FileName.ToLower().EndsWith(FileName.ToLower())) {
                    return this.ReportPDFFontName_Chinese[i].FaceName;
                }
            }

            for (int i = 0; i < this.ReportPDFFontNameList.Length; i++) {
                if (this.ReportPDFFontNameList[i].FileName.ToLower().EndsWith(FileName.ToLower())) {
                    return this.ReportPDFFontNameList[i].FaceName;
                }
            }
            return "";
        }

        #endregion
    }
}
