/*
 * Holds one float in a grid of nodes linked four ways, left/right and up/down, and reads
 * neighbours by relative offset. The one-argument indexer walks the up/down chain. The
 * two-argument indexer first walks the left/right chain, then hands the remaining offset to the
 * one-argument indexer on the node it reached. Both return NaN instead of throwing when a walk
 * steps past the end of a chain, and a new node also holds NaN until Value is set.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 数据向量
    /// </summary>
    public class DataVector
    {

        /// <summary>
        /// 获取Y轴相对索引
        /// </summary>
        /// <param name="yIndex"></param>
        /// <returns></returns>
        public float this[int yIndex]
        {
            // Offset 0 is this node; a positive offset follows NextDataVector that many times and
            // a negative one follows PrevDataVector. For example this[2] returns Next.Next.Value
            // and this[-1] returns Prev.Value; if any link on the way is null the result is NaN
            // rather than an exception.
            get
            {
                if (yIndex == 0)
                {
                    return Value;
                }
                else
                {
                    DataVector dataVector = this;
                    if (yIndex > 0)
                    {
                        while (yIndex != 0)
                        {
                            yIndex--;
                            dataVector = dataVector.NextDataVector;
                            if (dataVector == null)
                            {
                                return Single.NaN;
                            }
                        }
                        return dataVector.Value;
                    }
                    else
                    {
                        while (yIndex != 0)
                        {
                            yIndex++;
                            dataVector = dataVector.PrevDataVector;
                            if (dataVector == null)
                            {
                                return Single.NaN;
                            }
                        }
                        return dataVector.Value;
                    }
                }
            }
        }
        /// <summary>
        /// The x offset moves along RightDataVector (positive) or LeftDataVector (negative) first,
        /// then the y offset is applied from the node reached, so this[1, -2] reads
        /// Right.Prev.Prev.Value; a null link in either leg gives NaN.
        /// </summary>
        public float this[int xIndex, int yIndex]
        {
            get
            {
                if (xIndex == 0)
                {
                    return this[yIndex];
                }
                else
                {
                    DataVector dataVector = this;
                    if (xIndex > 0)
                    {
                        while (xIndex != 0)
                        {
                            xIndex--;
                            dataVector = dataVector.RightDataVector;
                            if (dataVector == null)
                            {
                                return Single.NaN;
                            }
                        }
                    }
                    else
                    {
                        while (xIndex != 0)
                        {
                            xIndex++;
                            dataVector = dataVector.LeftDataVector;
                            if (dataVector == null)
                            {
                                return Single.NaN;
                            }
                        }
                    }
                    return dataVector[yIndex];
                }
            }
        }

        /// <summary>
        /// 数据向量值
        /// </summary>
        public float Value { get; set; }

        /// <summary>
        /// 左向量
        /// </summary>
        public DataVector LeftDataVector { get; set; }
        /// <summary>
        /// 右向量
        /// </summary>
        public DataVector RightDataVector { get; set; }
        /// <summary>
        /// 上向量
        /// </summary>
        public DataVector PrevDataVector { get; set; }
        /// <summary>
        /// 下向量
        /// </summary>
        public DataVector NextDataVector { get; set; }

        public DataVector()
        {
            // NaN marks a node that has no value yet, the same NaN the indexers return for a
            // missing neighbour.
            Value = Single.NaN;
        }
        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
