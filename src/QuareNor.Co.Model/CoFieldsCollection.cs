/*
 * Keeps CoFields items in order in CollectionBase's inner list and adds typed Add, Remove and
 * index access; CoFile.Dbfields holds one of these.
 */
using System.Collections.Generic;

namespace QuareNor.Co.Model
{
    /// <summary>
    /// 字段集合操作
    /// </summary>
    public class CoFieldsCollection : System.Collections.CollectionBase
    {
        public void Add(CoFields newProduct)
        {
            List.Add(newProduct);
        }
        /// <summary>
        /// Items match by reference, since CoFields doesn't override Equals, and an item not in the
        /// list makes CollectionBase throw ArgumentException.
        /// </summary>
        public void Remove(CoFields oldProduct)
        {
            List.Remove(oldProduct);
        }
        /// <summary>
        /// 创建索引器使这个类更像一个数组类
        /// </summary>
        /// <param name="productIndex"></param>
        /// <returns></returns>
        public CoFields this[int productIndex]
        {
            get { return (CoFields)List[productIndex]; }
            set { List[productIndex] = value; }

        }

    }
}
