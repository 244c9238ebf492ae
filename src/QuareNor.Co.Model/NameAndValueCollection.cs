/*
 * Defines NameAndValue, a pair whose text form joins both parts, and NameValueCollection, an
 * ordered list of NameValue items with typed Add, Remove and index access over CollectionBase.
 */
using System.Collections.Generic;

namespace QuareNor.Co.Model
{
    public class NameAndValue
    {
        public string Name = "";
        public string Value = "";

        public NameAndValue()
        {

        }

        public NameAndValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            // For name "a" and value "1" this gives "a->1"; a null field prints as empty text.
            return Name + "->" + Value;
        }

    }


    /// <summary>
    /// 名值对操作
    /// </summary>
    public class NameValueCollection : System.Collections.CollectionBase
    {
        public void Add(NameValue newProduct)
        {
            List.Add(newProduct);
        }
        /// <summary>
        /// Items match by reference, as NameValue doesn't override Equals.
        /// </summary>
        public void Remove(NameValue oldProduct)
        {
            List.Remove(oldProduct);
        }
        /// <summary>
        /// 创建索引器使这个类更像一个数组类
        /// </summary>
        /// <param name="productIndex"></param>
        /// <returns></returns>
        public NameValue this[int productIndex]
        {
            get { return (NameValue)List[productIndex]; }
            set { List[productIndex] = value; }

        }
    }
}
