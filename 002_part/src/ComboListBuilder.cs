/*
 * Builds the key/label lists used by selection controls for a RadioCodeplug: contacts and preset
 * messages read from the codeplug, fixed slot entries, and three variants of a function list. Each
 * ListItem pairs a string key with a display label looked up in RadioDataHelper.LabelTexts through
 * StringTable. GetItemsForSource picks one of the three function-list builders from device flags,
 * and the GPS, Bluetooth and model arguments then drop specific entries from the built list.
 * IndexOfKey maps a stored key back to a position in a list built here, for example to preselect
 * the current value.
 */
using System.Collections.Generic;
using BFDX_Common;
using DM037_V2.Model;


/// <summary>
/// Holds no state except the decoding helper, and every method builds and returns a new list, so
/// one instance can serve any number of calls.
/// </summary>
public sealed class ComboListBuilder
{
	/// <summary>
	/// Used only by GetContactItems, to turn each contact's stored name field into display text.
	/// </summary>
	private RadioDataHelper dataHelper = new RadioDataHelper();

	/// <summary>
	/// Returns a leading entry keyed "65535", followed by one entry per listed contact in codeplug
	/// order, keyed by the contact id and labelled with the decoded name.
	/// </summary>
	public IList<ListItem> GetContactItems(RadioCodeplug codeplug)
	{
		// 65535 equals ushort.MaxValue, the id that makes a contact record be skipped below, so no
		// listed contact can share this leading key.
		int num = 65535;
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(num.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450106785)]));
		ContactDirectory contactDirectory = new ContactDirectory();
		// Both are passed by ref and filled by SplitCallerId on each call; they are declared once,
		// so they keep their last values between iterations, and only HighVer is read.
		int HighVer = 0;
		int LowVer = 0;
		foreach (DBT_DCONTACT dBT_DCONTANT in codeplug.GetDcontacts())
		{
			// Records with id 0xFFFF are skipped entirely, before their caller id is split.
			if (dBT_DCONTANT.usContactId != ushort.MaxValue)
			{
				// Splits the stored caller id into two parts, using the model's HightVer setting;
				// the high part decides whether the contact is listed.
				contactDirectory.SplitCallerId(dBT_DCONTANT.ulCallerId, ref HighVer, ref LowVer, codeplug.GetModel().HightVer);
				// Contacts whose high part is 3 are left out; all others are added. Example: a
				// contact with usContactId 12 whose caller id splits to HighVer 1 appears with key
				// "12".
				if (HighVer != 3)
				{
					list.Add(new ListItem(dBT_DCONTANT.usContactId.ToString(), dataHelper.DecodeUnicodeString(dBT_DCONTANT.strName)));
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns six entries: key "255" first, then keys "0" through "4".
	/// </summary>
	public IList<ListItem> GetSlotItems()
	{
		// 255 is byte.MaxValue, which stays distinct from the slot keys 0 to 4.
		int num = 255;
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(num.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450106785)]));
		for (int i = 0; i < 5; i++)
		{
			// Keys stay zero-based while the number in the label is one-based: i = 2 gives key "2"
			// and a label ending in "3".
			list.Add(new ListItem(i.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151025)] + (i + 1).ToString()));
		}
		return list;
	}

	/// <summary>
	/// Lists preset messages in codeplug order, keyed by ucSmsId and labelled with the content
	/// decoded by PresetSmsReader. Unlike the contact and slot lists it has no leading entry, so it
	/// comes back empty when every record has id 255.
	/// </summary>
	public IList<ListItem> GetPresetSmsItems(RadioCodeplug codeplug)
	{
		PresetSmsReader presetSmsReader = new PresetSmsReader();
		IList<ListItem> list = new List<ListItem>();
		foreach (DBT_PRESET_SMS dBT_PRESET_SMS in codeplug.GetPresetSms())
		{
			// An id of 255 (byte.MaxValue) marks a record that is not listed.
			if (dBT_PRESET_SMS.ucSmsId != byte.MaxValue)
			{
				list.Add(new ListItem(dBT_PRESET_SMS.ucSmsId.ToString(), presetSmsReader.DecodeContent(dBT_PRESET_SMS.strContent)));
			}
		}
		return list;
	}

	/// <summary>
	/// isR7F takes priority over isHighVersion, so both flags true still yields the numeric R7F
	/// list. Only when both are false is GetFieldItems used, and that path ignores hasGps and
	/// hasBluetooth.
	/// </summary>
	public IList<ListItem> GetItemsForSource(ListOptions.ListKind kind, bool isHighVersion, bool isR7F, bool hasGps, bool hasBluetooth)
	{
		if (isR7F)
		{
			return GetFilteredFieldItems(kind, hasGps, hasBluetooth);
		}
		if (isHighVersion)
		{
			return GetKeyedFieldItems(kind, hasGps, hasBluetooth);
		}
		return GetFieldItems(kind);
	}

	/// <summary>
	/// Builds the numeric-key function list with keys from 0 to 64, leaving out 6, 10, 11, 12, 16,
	/// 25, 28, 29, 30, 46 to 49 and 61; that makes 51 entries. Keys are the numbers as text, so
	/// callers compare against strings such as "13".
	/// </summary>
	public IList<ListItem> GetFieldItems(ListOptions.ListKind model)
	{
		List<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(0.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151016)]));
		list.Add(new ListItem(1.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151019)]));
		list.Add(new ListItem(2.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150994)]));
		list.Add(new ListItem(3.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150981)]));
		list.Add(new ListItem(4.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150988)]));
		list.Add(new ListItem(5.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151103)]));
		list.Add(new ListItem(7.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151078)]));
		list.Add(new ListItem(8.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151081)]));
		list.Add(new ListItem(9.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151072)]));
		list.Add(new ListItem(13.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151043)]));
		list.Add(new ListItem(14.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151050)]));
		list.Add(new ListItem(15.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151165)]));
		list.Add(new ListItem(17.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151140)]));
		list.Add(new ListItem(18.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151127)]));
		list.Add(new ListItem(19.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151134)]));
		list.Add(new ListItem(20.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151105)]));
		list.Add(new ListItem(21.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151224)]));
		list.Add(new ListItem(22.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151227)]));
		list.Add(new ListItem(23.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151202)]));
		list.Add(new ListItem(24.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151189)]));
		list.Add(new ListItem(26.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151196)]));
		list.Add(new ListItem(27.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151183)]));
		list.Add(new ListItem(31.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151286)]));
		list.Add(new ListItem(32.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151289)]));
		list.Add(new ListItem(33.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151280)]));
		list.Add(new ListItem(34.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151251)]));
		list.Add(new ListItem(35.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151258)]));
		list.Add(new ListItem(36.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151245)]));
		list.Add(new ListItem(37.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151348)]));
		list.Add(new ListItem(38.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450116709)]));
		list.Add(new ListItem(39.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151335)]));
		list.Add(new ListItem(40.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151342)]));
		list.Add(new ListItem(41.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151313)]));
		list.Add(new ListItem(42.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151304)]));
		list.Add(new ListItem(43.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151307)]));
		list.Add(new ListItem(44.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151410)]));
		list.Add(new ListItem(45.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151397)]));
		list.Add(new ListItem(50.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151404)]));
		list.Add(new ListItem(51.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151391)]));
		list.Add(new ListItem(52.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151366)]));
		list.Add(new ListItem(53.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151369)]));
		list.Add(new ListItem(54.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151488)]));
		list.Add(new ListItem(55.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151459)]));
		list.Add(new ListItem(56.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151466)]));
		list.Add(new ListItem(57.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151453)]));
		list.Add(new ListItem(58.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151428)]));
		list.Add(new ListItem(59.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450129100)]));
		list.Add(new ListItem(60.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151543)]));
		list.Add(new ListItem(62.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151550)]));
		list.Add(new ListItem(63.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151521)]));
		list.Add(new ListItem(64.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450128777)]));
		IList<ListItem> list2 = list;
		// Only for TM8250H are entries removed: those whose key equals the string from that
		// StringTable entry. Every other kind gets all 51 entries.
		if (model == ListOptions.ListKind.TM8250H)
		{
			// The index advances only when nothing was removed, because a removal shifts the next
			// element into position i; advancing after a removal would skip that element.
			for (int i = 0; i < list2.Count; )
			{
				if (list2[i].Key == StringTable.Get(-450120963))
				{
					list2.Remove(list2[i]);
				}
				else
				{
					i++;
				}
			}
		}
		return list2;
	}

	/// <summary>
	/// Builds the numeric list for the R7F path. It holds the keys of GetFieldItems plus 11, 61,
	/// 65, 66, 68 and 69, 57 entries in all. Keys 63 and 64 carry different labels here, and the
	/// labels GetFieldItems gives to 63 and 64 appear under 65 and 66.
	/// </summary>
	public IList<ListItem> GetFilteredFieldItems(ListOptions.ListKind model, bool hasGps, bool hasBluetooth)
	{
		// The three entries that may be dropped are built first and held in locals, so the same
		// instances are added to the list and later passed to Remove.
		ListItem item = new ListItem(11.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151512)]);
		ListItem item2 = new ListItem(50.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151404)]);
		ListItem item3 = new ListItem(69.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151515)]);
		List<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(0.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151016)]));
		list.Add(new ListItem(1.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151019)]));
		list.Add(new ListItem(2.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150994)]));
		list.Add(new ListItem(3.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150981)]));
		list.Add(new ListItem(4.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450150988)]));
		list.Add(new ListItem(5.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151103)]));
		list.Add(new ListItem(7.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151078)]));
		list.Add(new ListItem(8.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151081)]));
		list.Add(new ListItem(9.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151072)]));
		list.Add(item);
		list.Add(new ListItem(13.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151043)]));
		list.Add(new ListItem(14.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151050)]));
		list.Add(new ListItem(15.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151165)]));
		list.Add(new ListItem(17.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151140)]));
		list.Add(new ListItem(18.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151127)]));
		list.Add(new ListItem(19.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151134)]));
		list.Add(new ListItem(20.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151105)]));
		list.Add(new ListItem(21.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151224)]));
		list.Add(new ListItem(22.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151227)]));
		list.Add(new ListItem(23.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151202)]));
		list.Add(new ListItem(24.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151189)]));
		list.Add(new ListItem(26.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151196)]));
		list.Add(new ListItem(27.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151183)]));
		list.Add(new ListItem(31.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151286)]));
		list.Add(new ListItem(32.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151289)]));
		list.Add(new ListItem(33.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151280)]));
		list.Add(new ListItem(34.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151251)]));
		list.Add(new ListItem(35.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151258)]));
		list.Add(new ListItem(36.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151245)]));
		list.Add(new ListItem(37.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151348)]));
		list.Add(new ListItem(38.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450116709)]));
		list.Add(new ListItem(39.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151335)]));
		list.Add(new ListItem(40.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151342)]));
		list.Add(new ListItem(41.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151313)]));
		list.Add(new ListItem(42.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151304)]));
		list.Add(new ListItem(43.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151307)]));
		list.Add(new ListItem(44.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151410)]));
		list.Add(new ListItem(45.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151397)]));
		list.Add(item2);
		list.Add(new ListItem(51.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151391)]));
		list.Add(new ListItem(52.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151366)]));
		list.Add(new ListItem(53.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151369)]));
		list.Add(new ListItem(54.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151488)]));
		list.Add(new ListItem(55.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151459)]));
		list.Add(new ListItem(56.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151466)]));
		list.Add(new ListItem(57.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151453)]));
		list.Add(new ListItem(58.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151428)]));
		list.Add(new ListItem(59.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450129100)]));
		list.Add(new ListItem(60.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151543)]));
		list.Add(new ListItem(61.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151490)]));
		list.Add(new ListItem(62.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151550)]));
		list.Add(new ListItem(63.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151605)]));
		list.Add(new ListItem(64.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151612)]));
		list.Add(new ListItem(65.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450151521)]));
		list.Add(new ListItem(66.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450128777)]));
		list.Add(new ListItem(68.ToString(), RadioDataHelper.LabelTexts[StringTable.Get(-450118763)]));
		list.Add(item3);
		IList<ListItem> list2 = list;
		// Without GPS both key 11 and key 50 go, and without Bluetooth key 69 goes. Example:
		// hasGps false and hasBluetooth true leaves 55 of the 57 entries.
		if (!hasGps)
		{
			list2.Remove(item);
			list2.Remove(item2);
		}
		if (!hasBluetooth)
		{
			list2.Remove(item3);
		}
		return list2;
	}

	/// <summary>
	/// Builds the high-version list, whose keys come from StringTable rather than from numbers; it
	/// holds 51 entries before removals. listItem3, listItem4 and listItem5 carry the labels of
	/// keys 11, 50 and 69 in the R7F list and follow the same GPS and Bluetooth rules. listItem and
	/// listItem2 depend on the model instead.
	/// </summary>
	private IList<ListItem> GetKeyedFieldItems(ListOptions.ListKind model, bool hasGps, bool hasBluetooth)
	{
		ListItem listItem = new ListItem(StringTable.Get(-450106747), RadioDataHelper.LabelTexts[StringTable.Get(-450151019)]);
		ListItem listItem2 = new ListItem(StringTable.Get(-450106779), RadioDataHelper.LabelTexts[StringTable.Get(-450150994)]);
		ListItem listItem3 = new ListItem(StringTable.Get(-450121019), RadioDataHelper.LabelTexts[StringTable.Get(-450151512)]);
		ListItem listItem4 = new ListItem(StringTable.Get(-450151599), RadioDataHelper.LabelTexts[StringTable.Get(-450151404)]);
		ListItem listItem5 = new ListItem(StringTable.Get(-450151576), RadioDataHelper.LabelTexts[StringTable.Get(-450151515)]);
		List<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(StringTable.Get(-450106640), RadioDataHelper.LabelTexts[StringTable.Get(-450151016)]));
		list.Add(listItem);
		list.Add(listItem2);
		list.Add(new ListItem(StringTable.Get(-450106762), RadioDataHelper.LabelTexts[StringTable.Get(-450150981)]));
		list.Add(new ListItem(StringTable.Get(-450102738), RadioDataHelper.LabelTexts[StringTable.Get(-450150988)]));
		list.Add(new ListItem(StringTable.Get(-450102746), RadioDataHelper.LabelTexts[StringTable.Get(-450151103)]));
		list.Add(new ListItem(StringTable.Get(-450125504), RadioDataHelper.LabelTexts[StringTable.Get(-450151078)]));
		list.Add(new ListItem(StringTable.Get(-450120717), RadioDataHelper.LabelTexts[StringTable.Get(-450151081)]));
		list.Add(new ListItem(StringTable.Get(-450120821), RadioDataHelper.LabelTexts[StringTable.Get(-450151072)]));
		list.Add(listItem3);
		list.Add(new ListItem(StringTable.Get(-450120984), RadioDataHelper.LabelTexts[StringTable.Get(-450151581)]));
		list.Add(new ListItem(StringTable.Get(-450120963), RadioDataHelper.LabelTexts[StringTable.Get(-450151043)]));
		list.Add(new ListItem(StringTable.Get(-450121088), RadioDataHelper.LabelTexts[StringTable.Get(-450151050)]));
		list.Add(new ListItem(StringTable.Get(-450121065), RadioDataHelper.LabelTexts[StringTable.Get(-450151165)]));
		list.Add(new ListItem(StringTable.Get(-450129961), RadioDataHelper.LabelTexts[StringTable.Get(-450151140)]));
		list.Add(new ListItem(StringTable.Get(-450129938), RadioDataHelper.LabelTexts[StringTable.Get(-450151127)]));
		list.Add(new ListItem(StringTable.Get(-450129927), RadioDataHelper.LabelTexts[StringTable.Get(-450151134)]));
		list.Add(new ListItem(StringTable.Get(-450129936), RadioDataHelper.LabelTexts[StringTable.Get(-450151105)]));
		list.Add(new ListItem(StringTable.Get(-450130037), RadioDataHelper.LabelTexts[StringTable.Get(-450151224)]));
		list.Add(new ListItem(StringTable.Get(-450130046), RadioDataHelper.LabelTexts[StringTable.Get(-450151227)]));
		list.Add(new ListItem(StringTable.Get(-450130019), RadioDataHelper.LabelTexts[StringTable.Get(-450151202)]));
		list.Add(new ListItem(StringTable.Get(-450130028), RadioDataHelper.LabelTexts[StringTable.Get(-450151189)]));
		list.Add(new ListItem(StringTable.Get(-450130159), RadioDataHelper.LabelTexts[StringTable.Get(-450151196)]));
		list.Add(new ListItem(StringTable.Get(-450130136), RadioDataHelper.LabelTexts[StringTable.Get(-450151183)]));
		list.Add(new ListItem(StringTable.Get(-450130211), RadioDataHelper.LabelTexts[StringTable.Get(-450151286)]));
		list.Add(new ListItem(StringTable.Get(-450130220), RadioDataHelper.LabelTexts[StringTable.Get(-450151289)]));
		list.Add(new ListItem(StringTable.Get(-450130193), RadioDataHelper.LabelTexts[StringTable.Get(-450151280)]));
		list.Add(new ListItem(StringTable.Get(-450151556), RadioDataHelper.LabelTexts[StringTable.Get(-450151251)]));
		list.Add(new ListItem(StringTable.Get(-450151561), RadioDataHelper.LabelTexts[StringTable.Get(-450151258)]));
		list.Add(new ListItem(StringTable.Get(-450151666), RadioDataHelper.LabelTexts[StringTable.Get(-450151245)]));
		list.Add(new ListItem(StringTable.Get(-450151655), RadioDataHelper.LabelTexts[StringTable.Get(-450151348)]));
		list.Add(new ListItem(StringTable.Get(-450151664), RadioDataHelper.LabelTexts[StringTable.Get(-450116709)]));
		list.Add(new ListItem(StringTable.Get(-450151637), RadioDataHelper.LabelTexts[StringTable.Get(-450151335)]));
		list.Add(new ListItem(StringTable.Get(-450151646), RadioDataHelper.LabelTexts[StringTable.Get(-450151342)]));
		list.Add(new ListItem(StringTable.Get(-450151619), RadioDataHelper.LabelTexts[StringTable.Get(-450151313)]));
		list.Add(new ListItem(StringTable.Get(-450151628), RadioDataHelper.LabelTexts[StringTable.Get(-450151304)]));
		list.Add(new ListItem(StringTable.Get(-450102988), RadioDataHelper.LabelTexts[StringTable.Get(-450151307)]));
		list.Add(new ListItem(StringTable.Get(-450103089), RadioDataHelper.LabelTexts[StringTable.Get(-450151410)]));
		list.Add(new ListItem(StringTable.Get(-450151729), RadioDataHelper.LabelTexts[StringTable.Get(-450151397)]));
		list.Add(listItem4);
		list.Add(new ListItem(StringTable.Get(-450146408), RadioDataHelper.LabelTexts[StringTable.Get(-450151391)]));
		list.Add(new ListItem(StringTable.Get(-450146388), RadioDataHelper.LabelTexts[StringTable.Get(-450151366)]));
		list.Add(new ListItem(StringTable.Get(-450146384), RadioDataHelper.LabelTexts[StringTable.Get(-450151369)]));
		list.Add(new ListItem(StringTable.Get(-450151738), RadioDataHelper.LabelTexts[StringTable.Get(-450151488)]));
		list.Add(new ListItem(StringTable.Get(-450146485), RadioDataHelper.LabelTexts[StringTable.Get(-450151459)]));
		list.Add(new ListItem(StringTable.Get(-450151727), RadioDataHelper.LabelTexts[StringTable.Get(-450151466)]));
		list.Add(new ListItem(StringTable.Get(-450151704), RadioDataHelper.LabelTexts[StringTable.Get(-450151453)]));
		list.Add(new ListItem(StringTable.Get(-450151709), RadioDataHelper.LabelTexts[StringTable.Get(-450151428)]));
		list.Add(new ListItem(StringTable.Get(-450151686), RadioDataHelper.LabelTexts[StringTable.Get(-450116681)]));
		list.Add(new ListItem(StringTable.Get(-450151691), RadioDataHelper.LabelTexts[StringTable.Get(-450118763)]));
		list.Add(listItem5);
		IList<ListItem> list2 = list;
		if (!hasGps)
		{
			list2.Remove(listItem3);
			list2.Remove(listItem4);
		}
		if (!hasBluetooth)
		{
			list2.Remove(listItem5);
		}
		// The second and third entries stay only for TM8250 and TM8250F; every other kind, TM8250H
		// included, loses them. The three removal rules are independent. Example: no GPS, no
		// Bluetooth and TM8250H leave 46 entries.
		if (model != ListOptions.ListKind.TM8250 && model != ListOptions.ListKind.TM8250F)
		{
			list2.Remove(listItem);
			list2.Remove(listItem2);
		}
		return list2;
	}

	/// <summary>
	/// Returns the index of the first entry whose Key equals key; string equality here is ordinal
	/// and case-sensitive. An empty list or an unknown key yields 0, the same result as a match on
	/// the first entry. The parameter is List rather than IList, so results of the builders above,
	/// typed as IList, have to be cast.
	/// </summary>
	public int IndexOfKey(List<ListItem> list, string key)
	{
		int result = 0;
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].Key == key)
			{
				result = i;
				break;
			}
		}
		return result;
	}
}
