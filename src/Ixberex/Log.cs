/*
 * Writes an information message to the Unity console through Debug.Log.
 */
using UnityEngine;

namespace Ixberex
{
    public static class Log
    {
        public static void i(string msg)
        {
            Debug.Log(msg);
        }
    }
}
