using System.Collections.Generic;

namespace DM037_V2.Model
{
    // The options are a bit set (1 = GPS, 2 = Bluetooth, 4 = medium power, as ModelOptionsControl.GetCopyType builds it);
    // the set is the code number stored in ucnDeviceInfo[7], its ASCII digit is the code compared bitwise on writing.
    public sealed class OptionalFunctionFactory
    {
        /// <summary>
        /// Built without a Description and a separate instance from optFuncList[0], though both
        /// hold code 0.
        /// </summary>
        public static readonly OptionalFunction None = Create(0);

        private static IList<OptionalFunction> functions;

        public static IList<OptionalFunction> optFuncList
        {
            get
            {
                if (functions == null)
                {
                    functions = new List<OptionalFunction>();
                    // Three option bits give codes 0 to 7; adding them in order keeps each list
                    // index equal to its CodeNumber.
                    for (int code = 0; code < 8; code++)
                    {
                        OptionalFunction function = Create(code);
                        function.Description = Describe(function);
                        functions.Add(function);
                    }
                }
                return functions;
            }
        }

        public static OptionalFunction defaultOptFun
        {
            get { return optFuncList[0]; }
        }

        public OptionalFunction ParseOptionalFunction(int code)
        {
            // Codes outside 0 to 7 give None instead of being masked; the result has no
            // Description either way.
            return code >= 0 && code < 8 ? Create(code) : None;
        }

        private static OptionalFunction Create(int code)
        {
            OptionalFunction function = new OptionalFunction
            {
                CodeNumber = code,
                Code = ((char)('0' + code)).ToString(),
                GPSFunction = (code & 1) != 0,
                BluetoothFunction = (code & 2) != 0,
                MPowerFunction = (code & 4) != 0,
            };
            return function;
        }

        private static string Describe(OptionalFunction function)
        {
            List<string> names = new List<string>();
            if (function.GPSFunction)
            {
                names.Add(RadioDataHelper.LabelTexts[StringTable.Get(-450105903)]);
            }
            if (function.BluetoothFunction)
            {
                names.Add(RadioDataHelper.LabelTexts[StringTable.Get(-450105878)]);
            }
            if (function.MPowerFunction)
            {
                names.Add(RadioDataHelper.LabelTexts[StringTable.Get(-450105881)]);
            }
            // Labels join in the fixed order GPS, Bluetooth, medium power; the empty set has a
            // label of its own.
            return names.Count == 0 ? RadioDataHelper.LabelTexts[StringTable.Get(-450106785)] : string.Join(" + ", names);
        }
    }
}
