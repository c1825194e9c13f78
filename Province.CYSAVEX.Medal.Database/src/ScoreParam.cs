/*
 * Collects per-key medal and score amounts, each tagged with an athlete protocol type, in a list
 * wrapper that can look entries up by key.
 */
using System;
using System.Collections.Generic;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public class ScoreParam
    {
        public int Key;
        public float Gold, Silver, Bronze, Score;
        public AthleteProtocolType.DataType ProtocolType;
    }

    public class ScoreParamList
    {
        private List<ScoreParam> FList;
        public ScoreParamList()
        {
            FList = new List<ScoreParam>();
        }

        /// <summary>
        /// Builds a ScoreParam from the arguments, appends it and returns it so the caller can
        /// change it later; keys are not checked, so duplicates can coexist.
        /// </summary>
        public ScoreParam Add(int AKey, float AGold, float ASilver, float ABronze, float AScore, AthleteProtocolType.DataType AProtocolType)
        {
            ScoreParam scoreParam = new ScoreParam();
            scoreParam.Key = AKey;
            scoreParam.Gold = AGold;
            scoreParam.Silver = ASilver;
            scoreParam.Bronze = ABronze;
            scoreParam.Score = AScore;
            scoreParam.ProtocolType = AProtocolType;
            FList.Add(scoreParam);
            return scoreParam;
        }

        public void Add(ScoreParam AParam)
        {
            FList.Add(AParam);
        }

        public void Clear()
        {
            FList.Clear();
        }

        /// <summary>
        /// Removes by position, not by key; an out-of-range Index throws
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        public void Delete(int Index)
        {
            FList.RemoveAt(Index);
        }

        /// <summary>
        /// Linear search that returns the index of the first entry with AKey, or -1 when none
        /// matches or the list is empty.
        /// </summary>
        public int IndexOfKey(int AKey)
        {
            for (int i = 0; i < Count; i++)
                if (FList[i].Key == AKey)
                    return i;
            return -1;
        }

        public ScoreParam this[int Index]
        {
            get { return FList[Index]; }
            set { FList[Index] = value; }
        }

        public int Count
        {
            get { return FList.Count; }
        }
    }
}
