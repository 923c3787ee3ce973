/*
 * Sorts a list of TWO_TONE_CONTACT_T contacts in place by one of two fields, chosen by matching
 * PropertyName against keys resolved from ResourceStrings: the numeric ucId, or the ucnName text
 * after conversion through ChannelService. The constructors only store the list, the key and the
 * direction. SortItems then runs an insertion sort over List using Compare, which reads
 * PropertyName and SortBy on every call. SortItems reorders the caller's list itself and returns
 * that same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 联系人列表排序类
/// </summary>
public sealed class ContactListSorter<T0>
{
    /// <summary>
    /// 联系人列表
    /// </summary>
    private System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> list = default(System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T>);
    /// <summary>
    /// 属性名称
    /// </summary>
    private string propertyName = default(string);
    /// <summary>
    /// 正序,倒序判断
    /// </summary>
    private bool sortBy = default(bool);
    private TextHelper textHelper = new TextHelper();
    /// <summary>
    /// Used by Compare to turn each contact's raw ucnName into a string before names are compared.
    /// </summary>
    private ChannelService channelService = new ChannelService();
    /// <summary>
    /// 构造函数
    /// </summary>
    public ContactListSorter(System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> contacts, string property, bool sortOrder)
    {
        // Stores the list reference given, so SortItems later reorders the caller's own list.
        List = contacts;
        PropertyName = property;
        SortBy = sortOrder;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    public ContactListSorter(System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> contacts, string property)
    {
        List = contacts;
        PropertyName = property;
        // With no direction given, SortBy defaults to true, which makes SortItems produce
        // ascending order.
        SortBy = true;
    }
    /// <summary>
    /// 联系人列表
    /// </summary>
    public System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> List
    {
        get
        {
            return list;
        }
        set
        {
            list = value;
        }
    }
    /// <summary>
    /// 属性名称
    /// </summary>
    public string PropertyName
    {
        get
        {
            return propertyName;
        }
        set
        {
            propertyName = value;
        }
    }
    /// <summary>
    /// 正序,倒序判断
    /// </summary>
    public bool SortBy
    {
        get
        {
            return sortBy;
        }
        set
        {
            sortBy = value;
        }
    }
    /// <summary>
    /// Insertion sort: each element from index 1 onward is lifted out, and earlier elements shift
    /// one place right while Compare(earlier, lifted) is negative; the lifted element then drops
    /// into the gap. Equal keys give 0 and stop the shift, so contacts with equal keys keep their
    /// relative order. Example with SortBy true on ucId [3,1,2]: 1 moves before 3, giving [1,3,2];
    /// then 2 shifts past 3 but not past 1, giving [1,2,3].
    /// </summary>
    public System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> SortItems()
    {
        System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T> items = default(System.Collections.Generic.IList<DM037.Model.TWO_TONE_CONTACT_T>);
        DM037.Model.TWO_TONE_CONTACT_T current = default(DM037.Model.TWO_TONE_CONTACT_T);
        int index = default(int);
        DM037.Model.TWO_TONE_CONTACT_T key = default(DM037.Model.TWO_TONE_CONTACT_T);
        int position = default(int);
        items = List;
        // List must be non-null here. An empty list is returned untouched, and a one-element list
        // skips the loop.
        if (List.Count == 0)
        {
            return List;
        }
        index = 1;
        while (index < (items.Count))
        {
            current = items[index];
            key = items[index];
            position = index;
            // The earlier element is passed as item and the lifted one as test, so with SortBy
            // true the result is test.CompareTo(item), which is negative when the lifted key is
            // smaller and gives ascending order; SortBy false swaps the operands and gives
            // descending order.
            while (position > 0 && Compare(items[position - 1], key) < 0)
            {
                items[position] = items[position - 1];
                position--;
            }
            // current and key hold the same element, so this writes the lifted element into the
            // slot where shifting stopped.
            items[position] = current;
            index++;
        }
        return List;
    }
    /// <summary>
    /// Returns 0 when PropertyName is null or matches neither resolved key, and SortItems then
    /// leaves the order unchanged.
    /// </summary>
    private int Compare(DM037.Model.TWO_TONE_CONTACT_T item, DM037.Model.TWO_TONE_CONTACT_T test)
    {
        string name = default(string);
        int result = default(int);
        name = PropertyName;
        result = 0;
        {
            string key = name;
            if (key != null)
            {
                if (key == ResourceStrings.ResolveString(281312681))
                {
                    if (SortBy)
                    {
                        result = (test.ucId).CompareTo((item.ucId));
                    }
                    else
                    {
                        result = (item.ucId).CompareTo((test.ucId));
                    }
                }
                else
                {
                    if (key == ResourceStrings.ResolveString(281312598))
                    {
                        // Names are compared as the strings ChannelService produces from the raw
                        // ucnName data, and string.CompareTo applies the current culture's
                        // ordering rules.
                        string itemName = channelService.ConvertNTStringToGB2312String(item.ucnName);
                        string testName = channelService.ConvertNTStringToGB2312String(test.ucnName);
                        if (SortBy)
                        {
                            result = (testName).CompareTo((itemName));
                        }
                        else
                        {
                            result = (itemName).CompareTo((testName));
                        }
                    }
                }
            }
        }
        return result;
    }
}
