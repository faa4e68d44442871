/*
 * Derives a chapter's KeyWork, a normalized short form of its ChapterName used when comparing
 * chapters, for example as the search target in SearchSogouParser and for duplicate checks in
 * chapter lists. GetKeyWord normalizes the name, strips some trailing suffixes and splits it on
 * spaces. A single token goes to GetSingleKey, which cuts a leading run of numbering characters.
 * Several tokens drop the numbering tokens and pass the rest to GetKey, which works on bracketed
 * parts. The results pass through MatchTextUtils.ChnNumWord, and KeyWork is left untouched when
 * the name is empty after trimming.
 */
using System;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    public static class ChapterUtils
    {
        public static string DeleteAllChnWords = "全,上,中,下,图,一,二,三,四,五,六,七,八,九,十,零,百,千,章,节,卷,篇,更,第,求,月,红,推荐,加,票,终,完,补,１,２,３,４,５,６,７,８,９,０,加,回,……,《,》,【,】,、,。,，,￥,@,#,%,&,*,。";

        public static string DeleteAllKeyWords = "(,),[,],\\,/,-,－,@,#,$,%,^,&,*,{,},（,）,!,！,T,t,图,一,二,三,四,五,六,七,八,九,十,零,百,千,章,节,卷,篇,更,第,求,月,红,推荐,加,票,终,完,补,1,2,3,4,5,6,7,8,9,0, ,１,２,３,４,５,６,７,８,９,０,加,回,……,《,》,【,】,、,。,，,￥,@,#,%,&,*,。,，,全,上,中,下";
       
        public static string DeleteOtherKeyWords = "(,),[,],{,},（,）,!,！,T,t,图,求,票,推荐,月,……,。,，";
  
       
        public static string DeleteCaptionKeyWords = "加更,第一,第二,第三,第四,第五,第六,第七,第八,第九,第十,第1,第2,第3,第4,第5,第6,第7,第8,第9,第10,更,卷终,卷完,部终,部完,一更,二更,三更,四更,五更,六更,七更,八更,九更,十更,1更,2更,3更,4更,5更,6更,7更,8更,9更,补";

        /// <summary>
        /// Single characters that GetSingleKey counts as numbering at the start of a name; it
        /// splits this list on ','.
        /// </summary>
        public static string DeleteSingleCaptionKeyWords = "第,一,二,三,四,五,六,七,八,九,十,百,千,万,零,1,2,3,4,5,6,7,8,9,0,章,节,卷,回";



        /// <summary>
        /// Replaces the chapter name and recomputes KeyWork; if the new name is blank after
        /// normalizing, the previous KeyWork stays.
        /// </summary>
        public static void GetKeyWord(this Chapter chapter, string chapterName)
        {
            chapter.ChapterName = chapterName;
            GetKeyWord(chapter);



        }



        /// <summary>
        /// Starts from GetKey(source), then measures the run of listed characters at the very start
        /// of source; a character counts only while every earlier one counted, because time must
        /// equal i - 1. For "第12章开始" the first four characters are listed, so count = 4 and "开始"
        /// becomes the key, replacing the GetKey result. A run of length 0 or 1 keeps the GetKey
        /// result.
        /// </summary>
        private static string GetSingleKey(string source)
        {
            string key = GetKey(source);

                string[] kys = DeleteSingleCaptionKeyWords.Split(',');

                int count = -1;
                int time = -1;
                for (int i = 0; i < source.Length; i++)
                {
                    for (int j = 0; j < kys.Length; j++)
                    {
                        if (source.Substring(i, 1) == kys[j] && i - 1 == time)
                        {
                            count = i + 1;
                            time = i;
                            break;
                        }
                    }

                }

                if (count > 1)
                {
                    key = source.Substring(0, count);
                    // Replace removes every occurrence of the prefix in source, not only the
                    // leading one.
                    key = source.Replace(key, "");
                }


                key = MatchTextUtils.ChnNumWord(key.ToLower());
          
            return key;

        }


        /// <summary>
        /// Splits the converted text with StringUtils.SplitByKuoHao; with a single piece the whole
        /// converted string is used. Otherwise sub2 is the second piece up to the first cut of
        /// StringUtils.SplitByYouKuoHao, with spaces, line breaks and tabs removed.
        /// </summary>
        private static string GetKey(string source)
        {
            string result = "";
            string reult = Encode.QjToBj(source);
            string[] sub1 = StringUtils.SplitByKuoHao(reult);
            if (sub1.Length > 1)
            {

                string sub2 = StringUtils.DeleteSpaceEnterTab(StringUtils.SplitByYouKuoHao(sub1[1])[0]);
                // One to three digits or listed characters at the end of sub2, after a word
                // boundary, are kept and appended to the first piece, e.g. sub2 "2" gives first
                // piece + "2".
                string pattern2 = @"\b[0-9上中下一二三四五六七八九１２３４５６７８９]{1,3}$";
                bool bOk = System.Text.RegularExpressions.Regex.IsMatch(sub2, pattern2);
                if (bOk)
                {
                    result = sub1[0] + sub2;
                }
                else
                {

                    // The trailing [更]* can match nothing, so this succeeds whenever sub2 holds
                    // any one listed character; then only the first piece is kept, otherwise the
                    // whole converted string.
                    string pattern3 = @"[0-9上中下一二三四五六七八九１２３４５６７８９][更]*";
                    bool bOk1 = System.Text.RegularExpressions.Regex.IsMatch(sub2, pattern3);
                    if (bOk1)
                        result = sub1[0];
                    else
                        result = reult;
                }
            }
            else
            {
                result = reult;
            }

            result = MatchTextUtils.ChnNumWord(result).ToLower();
            return result;
        }

        /// <summary>
        /// Matching works on the normalized name (Encode.QjToBj, trimmed, lowercased), but the
        /// fallbacks for an empty single-token key and for an empty tar use the raw ChapterName.
        /// </summary>
        public static void GetKeyWord(this Chapter chapter)
        {
            string chapterName = Encode.QjToBj(chapter.ChapterName.Trim()).ToLower();
            // Each suffix is checked once, in this order, against the end of the name as already
            // shortened.
            string[] stt = new string[] {"图","t","txt","img" };  
            for (int i = 0; i < stt.Length; i++)
            {
                if (chapterName.EndsWith(stt[i]))
                {
                    chapterName =chapterName.Substring(0,chapterName.Length - stt[i].Length);
                }
            }
            chapterName = chapterName.Trim();
            if (string.IsNullOrEmpty(chapterName))
                return;

            string[] s = StringUtils.SplitBySpace(chapterName);

            // A single token goes through GetSingleKey; when that yields an empty key, ChnNumWord
            // of the raw name is used instead.
            if (s.Length <= 1)
            {
                chapter.KeyWork = GetSingleKey(s[0]);

                if (chapter.KeyWork.Length <= 0)
                {
                    chapter.KeyWork = MatchTextUtils.ChnNumWord(chapter.ChapterName);
                }
                return;
            }



            // Matches tokens that are only a numbering label, such as "第12章", "3." or "【5】".
            string pattern = @"^[【［]{0,1}[第章节话卷回]{0,1}[0-9０１２３４５６７８９一两二三四五六七八九零十百千万久]{1,}[章节话卷回]{0,1}[．。.，、】：:］\s]{0,}$";
            int right = -1;
            string tar = "";
            string tar1 = "";
            // right ends at the index of the last numbering token; tar1 joins all numbering tokens
            // without spaces.
            for (int i = 0; i < s.Length; i++)
            {
                bool bRight = System.Text.RegularExpressions.Regex.Match(s[i], pattern).Success;
                if (bRight)
                {
                    right = i;
                    tar1 += s[i];
                }
            }

            // Everything after the last numbering token is joined without spaces: "第12章 风起 云涌"
            // gives tar "风起云涌". When no token matches, right is -1 and all tokens are joined; when
            // the last token is itself a label, the joined labels are used.
            if (right + 1 < s.Length)
            {
                right = right + 1;
                for (int i = right; i < s.Length; i++)
                    tar += s[i];
            }
            else
                tar = tar1;

            // An empty tar falls back to GetSingleKey on the raw ChapterName.
            if (tar.Length <= 0)
            {
                chapter.KeyWork = GetSingleKey(chapter.ChapterName);
            }
            else
                chapter.KeyWork = GetKey(tar);
        }
    }
}
