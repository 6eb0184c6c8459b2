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
        /// Row of the next GetSprite call; used, then raised, so the first call returns row 0.
        /// </summary>
        private int m_Index;

        public BallSpriteMgr()
        {

        }

        public void InitMgr()
        {
            // A second call keeps the loader, frees what it loaded and drops the sprite list, so
            // the next GetSprite loads it again.
            if (m_Loader == null)
            {
                m_Loader = ResLoader.Allocate("ThemeControl");
            }
            else
            {
                m_Loader.ReleaseAllRes();
                m_BallSpriteList = null;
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
            // Cycles through rows, e.g. with 3 rows calls give 0, 1, 2, 0.
            return m_BallSpriteList[m_Index++ % TDBallTable.dataList.Count];
        }

    }
}
