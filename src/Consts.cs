/*
 * Holds one shared count constant for the program.
 */
using System;

namespace MulSync {
    public class Consts {
        /// <summary> 動作の数</summary>
        public const Int32 ACTION_STATUSES = 5;
    }
}
