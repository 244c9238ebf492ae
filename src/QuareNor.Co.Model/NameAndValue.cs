/*
 * Defines NameValue, a name and value pair shown by its name alone, and NameAndValueCollection, an
 * ordered list of NameAndValue items with typed Add, Remove and index access; CoFile.Postpros
 * holds one of these.
 */
using System.Collections.Generic;

namespace QuareNor.Co.Model
{
    /// <summary>
    /// 有时候需要一个名和值对集合，此类可以满足
    /// </summary>
    public class NameValue
    {
        public string Name = "";
        public string Value = "";

        public NameValue()
        {

        }

        public NameValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Only Name is returned, so a list that shows these items shows no Value, whereas
        /// NameAndValue shows both parts.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }


    /// <summary>
    /// 名值对操作
    /// </summary>
    public class NameAndValueCollection : System.Collections.CollectionBase
    {
        public void Add(NameAndValue newProduct)
        {
            List.Add(newProduct);
        }
        public void Remove(NameAndValue oldProduct)
        {
            List.Remove(oldProduct);
        }
        /// <summary>
        /// 创建索引器使这个类更像一个数组类
        /// </summary>
        /// <param name="productIndex"></param>
        /// <returns></returns>
        public NameAndValue this[int productIndex]
        {
            // The cast throws InvalidCastException if another type was put in through the untyped
            // IList.
            get { return (NameAndValue)List[productIndex]; }
            set { List[productIndex] = value; }

        }
    }
}
