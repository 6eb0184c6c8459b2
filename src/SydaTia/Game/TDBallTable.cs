using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SydaTia.Game
{
    public class TDBall
    {
        public int id;
        public string icon;
    }

    public static class TDBallTable
    {
        private static List<TDBall> m_DataList;

        /// <summary>
        /// Read once, on first use, from Resources/Table/Ball: a header line "id,icon", then a row a line.
        /// </summary>
        public static List<TDBall> dataList => m_DataList ??= ((TextAsset)Resources.Load("Table/Ball")).text
            .Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Skip(1)
            .Select(line => line.Split(',')).Select(cols => new TDBall { id = int.Parse(cols[0]), icon = cols[1] }).ToList();
    }
}
