using System;

namespace GARTEBEX.DataStore.Entity
{
    /// <summary>
    /// LiteDBによるデータベース操作において、検索インデックスを生成することを示します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IndexesAttribute : Attribute
    {
        /// <summary>
        /// <see cref="IndexesAttribute"/>クラスのインスタンスを生成します。
        /// </summary>
        public IndexesAttribute()
        {
        }
    }
}
