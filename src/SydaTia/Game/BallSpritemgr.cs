using Ixberex;
using System.Collections.Generic;
using UnityEngine;

namespace SydaTia.Game
{
    public class BallSpriteMgr : Ixberex.TMonoSingleton<BallSpriteMgr>
    {
        private List<Sprite> m_BallSpriteList;
        ResLoader m_Loader;
        /// <summary>
        /// Starts at 0 but is raised before use, so the first call returns entry 1, not 0.
        /// </summary>
        private int m_Index;

        public BallSpriteMgr()
        {

        }

        public void InitMgr()
        {
            // A second call keeps the loader and frees what it loaded, but the cached sprite list
            // is not rebuilt.
            if (m_Loader == null)
            {
                m_Loader = ResLoader.Allocate("ThemeControl");
            }
            else
            {
                m_Loader.ReleaseAllRes();
            }
        }

        public override void OnSingletonInit()
        {
        }

        private void LoadSprite()
        {
            m_BallSpriteList = new List<Sprite>();
            // One sprite per table row, in table order, so the list and table counts match.
            for (int i = 0; i < TDBallTable.dataList.Count; i++)
            {
                m_BallSpriteList.Add(m_Loader.LoadSync(TDBallTable.dataList[i].icon) as Sprite);
            }
        }

        public Sprite GetSprite()
        {
            if (m_BallSpriteList == null)
            {
                LoadSprite();
            }
            m_Index += 1;
            // Cycles through rows, e.g. with 3 rows calls give 1, 2, 0, 1.
            return m_BallSpriteList[m_Index % TDBallTable.dataList.Count];
        }

    }
}
