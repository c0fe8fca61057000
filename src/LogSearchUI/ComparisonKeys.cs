/*
 * Matches log lines against printf-style patterns such as "id=%d;" by turning a pattern into an
 * ordered list of keys: MatchKey for literal text and CKey for each '%' specifier. BuildMatchKeys
 * builds the list, and MatchCString walks it over a line, with each key's CheckPassed consuming
 * characters from a running position. CKey.GetCharactersParameters reads a specifier's width,
 * precision, '0' flag and h/l modifiers. FindLength then decides how many characters of the line
 * the specifier takes, and CheckPassed parses that text as the numeric type the specifier names.
 * Keys compare only by their Start offset in the pattern, which is the order MatchCString sorts
 * on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LogSearchUI
{
    /// <summary>
    /// Base of the pattern keys. Start is the key's character offset in the pattern and is the only
    /// value CompareTo looks at, so sorting a key list restores pattern order.
    /// </summary>
    abstract class ComparisonKey : IComparable
    {
        protected ComparisonKey(int StartIndex)
        {
            Start = StartIndex;
        }

        /// <summary>
        /// Anything that is not a ComparisonKey, null included because the is check is false for
        /// null, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if(!(obj is ComparisonKey))
            {
                throw new ArgumentException("obj is not a Comparison Key!");
            }
            
            return Start.CompareTo((obj as ComparisonKey).Start);
        }

        public int Start { get; }

        public abstract bool IsValid { get; }

        /// <summary>
        /// Implementations return how many characters of decode, from startIndex on, the key
        /// consumes, or 0 or -1 when it does not match; MatchCString treats any result below 1 as a
        /// failure.
        /// </summary>
        public abstract int CheckPassed(string decode, int startIndex = 0);

        /// <summary>
        /// Returns null when any specifier is invalid, such as in "a%qb" or a pattern ending in a
        /// lone '%'. Trace for "id=%d;": the '%' at 3 adds MatchKey "id=" at 0, then a CKey at 3
        /// with length 1, so lastStop becomes 4 (the 'd'). The next search finds no '%', the loop
        /// ends, and ";" is added as a MatchKey at 5.
        /// </summary>
        public static List<ComparisonKey> BuildMatchKeys(string match)
        {
            List<ComparisonKey> toRet = new List<ComparisonKey>();
            int index = match.IndexOf("%");
            int lastStop = -1;

            // A pattern with no '%' becomes one literal key; an empty pattern gives an empty
            // literal, which MatchCString never matches.
            if (index == -1)
            {
                toRet.Add(new MatchKey(match));
                return toRet;
            }

            // When no further '%' is found, IndexOf gives -1 and index becomes lastStop, which ends
            // the loop.
            while (index != lastStop && lastStop < match.Length)
            {
                // Literal text between the previous specifier and this '%' is added only when it
                // is non-empty, so adjacent specifiers like "%d%s" produce no empty MatchKey.
                if(index != lastStop + 1)
                {
                    toRet.Add(new MatchKey(match.Substring(lastStop + 1, index - lastStop - 1), lastStop + 1));
                }
                // key.length counts the characters after the '%' through the type letter, so index
                // + key.length is the position of that letter.
                CKey key = CKey.GetCharactersParameters(match, index);
                // One bad specifier discards the whole list, so callers must handle null.
                if (!key.IsValid)
                {
                    return null;
                }
                toRet.Add(key);
                lastStop = index + key.length;
                // The search runs on the text after lastStop, so its result is shifted back by
                // lastStop + 1 to give an index into the whole pattern; the '%' of "%%" is skipped.
                index = match.Substring(lastStop + 1).IndexOf("%") + lastStop + 1;
            }

            // Literal text after the last specifier becomes the final key.
            if(lastStop < match.Length - 1)
            {
                toRet.Add(new MatchKey(match.Substring(lastStop + 1), lastStop + 1));
            }

            return toRet;
        }

        /// <summary>
        /// Returns whether the line fits the keys and collects, in pattern order, the text each
        /// CKey consumed. With the keys for "id=%d;" and the line "id=42;", the literal takes 3,
        /// the %d takes "42" (added to values), and ";" takes 1. startIndex then ends at 6, the
        /// line length, so the result is true with values ["42"].
        /// </summary>
        public static bool MatchCString(List<ComparisonKey> keys, string check, out List<string> values)
        {
            int startIndex = 0;
            values = new List<string>();

            // A pattern that is only "%s" matches any non-empty line and collects no values.
            if(keys.Count == 1)
            {
                CKey checking = keys[0] as CKey;
                if(checking != null && checking.type == "s")
                {
                    return check.Length > 0;
                }
            }

            // Keys are visited in Start order. Every key must find input left and consume at least
            // one character, so a line that runs out before the last key fails.
            foreach (ComparisonKey key in keys.OrderBy(k => k))
            {
                if (startIndex >= check.Length) return false;
                int passed = key.CheckPassed(check, startIndex);
                if (passed < 1) return false;
                CKey keyC = key as CKey;
                if(keyC != null)
                {
                    string value;
                    // The value comes from a second pass over the same text with the out overload,
                    // which repeats FindLength and the type check.
                    keyC.CheckPassed(check, out value, startIndex);
                    values.Add(value);
                }
                startIndex += passed;
            }

            // A trailing %s lets the line carry text past what the keys consumed, because %s stops
            // at a digit. With any other last key, the keys must use up exactly the whole line.
            CKey last = keys.OrderBy(k => k).Last() as CKey;
            if (last != null && last.type == "s")
            {
                return true;
            }
            else if(startIndex != check.Length)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same matching rules as the overload above, without collecting values.
        /// </summary>
        public static bool MatchCString(List<ComparisonKey> keys, string check)
        {
            int startIndex = 0;

            if (keys.Count == 1)
            {
                CKey checking = keys[0] as CKey;
                if (checking != null && checking.type == "s")
                {
                    return check.Length > 0;
                }
            }

            foreach (ComparisonKey key in keys.OrderBy(k => k))
            {
                if (startIndex >= check.Length) return false;
                int passed = key.CheckPassed(check, startIndex);
                if (passed < 1) return false;
                startIndex += passed;
            }

            CKey last = keys.OrderBy(k => k).Last() as CKey;
            if (last != null && last.type == "s")
            {
                return true;
            }
            else if (startIndex != check.Length)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Literal text that must appear exactly at the running position; == is an ordinal,
    /// case-sensitive comparison.
    /// </summary>
    class MatchKey : ComparisonKey
    {
        private string _matchKey;

        public override bool IsValid => true;

        /// <summary>
        /// A '%' in the literal throws, because specifiers belong in CKey.
        /// </summary>
        public MatchKey(string keyString, int startIndex = 0) : base(startIndex){
            if (keyString.Contains("%")){
                throw new ArgumentException("Error: Match Key cannot be created with % symbols present, please use CKey instead");
            } 
            _matchKey = keyString;
        }

        /// <summary>
        /// Returns the literal's length when decode holds it at startIndex. Returns -1 when the
        /// text differs or not enough of it remains.
        /// </summary>
        public override int CheckPassed(string decode, int startIndex = 0)
        {
            if(decode.Length - startIndex < _matchKey.Length)
            {
                return -1;
            }

            if(decode.Substring(startIndex, _matchKey.Length) == _matchKey)
            {
                return _matchKey.Length;
            }

            return -1;
        }
    }

    /// <summary>
    /// One printf-style specifier: optional '0' flag, width and precision digits, h/l modifiers and
    /// a type letter from endingLetters.
    /// </summary>
    class CKey : ComparisonKey
    {
        /// <summary>
        /// Type letters that accept h/l modifiers and a width; of these, only 'f' also accepts a
        /// precision (see IsValidType).
        /// </summary>
        private static readonly char[] modifiedTypes = { 'd', 'u', 'x', 'f'};

        /// <summary>
        /// Any of these characters ends a specifier's parse in GetCharactersParameters.
        /// </summary>
        public static readonly char[] endingLetters = modifiedTypes.Concat(new char[] { 'c', 's', '%' }).ToArray();

        public static readonly char[] typeModifiers = { 'h', 'l' };


        /// <summary>
        /// Characters after the '%' up to and including the type letter, e.g. 4 for "%5.2f".
        /// Negated when parsing stops on an unexpected character, and -1 when the pattern ends
        /// first; either way IsValid is false.
        /// </summary>
        public int length;

        /// <summary>
        /// Width digits before any '.', e.g. 5 in "%5.2f"; 0 when absent.
        /// </summary>
        public int characterLength;

        /// <summary>
        /// Precision digits after the '.', e.g. 2 in "%5.2f"; 0 when absent.
        /// </summary>
        public int percentileLength;
        
        /// <summary>
        /// Modifiers followed by the type letter, such as "d", "lu" or "lld"; every character it
        /// can hold is lowercase.
        /// </summary>
        public string type = "";

        /// <summary>
        /// False when a '0' directly follows the '%' or the '.'. FindLength then counts a fixed or
        /// point-bounded number of characters instead of scanning by type.
        /// </summary>
        public bool max = true;

        public override bool IsValid => Start >= 0 && length >= 1 && IsValidType();

        public CKey(int start, int length) : base(start)
        {
            this.length = length;
        }

        /// <summary>
        /// Parses the specifier whose '%' is the first at or after startChecking; Start is that
        /// '%''s position in key. Trace for "%02d": the '0' after '%' clears max, the digits '0'
        /// and '2' make characterLength 2, and 'd' ends the scan with type "d" and length 3.
        /// </summary>
        public static CKey GetCharactersParameters(string key, int startChecking)
        {
            string checkable = key.Substring(startChecking);
            int index = checkable.IndexOf("%");
            CKey toRet = new CKey(index + startChecking, 0);
            bool isPercentileLength = false;
            
            // A '%' that is missing, or is the last character of key, yields a CKey with length
            // -1, which is invalid.
            if(index == -1 || toRet.Start + 1 >= key.Length)
            {
                // invalid case, giveback to keep checking
                return new CKey(index, -1);
            }

            if(checkable[index + 1] == '0')
            {
                // set to not be maximum in length
                toRet.max = false;
            }

            // Each pass reads the next character after the '%'. If the pattern ends before a type
            // letter, the loop falls through to the length = -1 below.
            while(++toRet.length < checkable.Length)
            {
                char nextChar = checkable[index + toRet.length];
                if (endingLetters.Contains(nextChar))
                {
                    toRet.type += nextChar;
                    return toRet;
                }
                else if (typeModifiers.Contains(nextChar))
                {
                    // Modifiers accumulate in front of the type letter, so "%lld" builds "l", then
                    // "ll", then "lld".
                    toRet.type += nextChar;
                }
                else if (toRet.type.Length != 0)
                {
                    // canceled!
                    // return length
                    toRet.length *= -1;
                    // Once a modifier has been read, only another modifier or a type letter may
                    // follow. Width and precision must therefore come before h/l, and "%l5d" stops
                    // here.
                    return toRet;
                }
                else if(nextChar == '.')
                {
                    // A second '.', as in "%1.2.3f", makes the specifier invalid.
                    if (isPercentileLength)
                    {
                        // error case! too many '.'
                        toRet.length *= -1;
                        return toRet;
                    }
                    
                    // switch to percentile length, set to beinf maximum if not already set so
                    isPercentileLength = true;

                    // A '.' with no width before it turns max back on. For "%0.2f", the '0' flag
                    // clears max, the same '0' adds nothing to characterLength, and the '.' sets
                    // max again.
                    if(toRet.characterLength == 0)
                    {
                        toRet.max = true;
                    }

                    // This reads one character past the '.', when the '.' is not the last
                    // character of the pattern; a pattern ending there is left to the end check.
                    if (index + toRet.length + 1 < checkable.Length && checkable[index + toRet.length + 1] == '0')
                    {
                        // A '0' right after the '.', as in "%.02f", clears max again, so
                        // FindLength takes its non-max path.
                        toRet.max = false;
                    }
                }
                else if(nextChar >= '0' && nextChar <= '9')
                {
                    // is a number!

                    if (isPercentileLength)
                    {
                        // Digits after the '.' build the precision in decimal; "12" gives 1 * 10 +
                        // 2 = 12.
                        toRet.percentileLength *= 10;
                        toRet.percentileLength += nextChar - '0';
                    }
                    else
                    {
                        // Digits before any '.' build the width the same way.
                        toRet.characterLength *= 10;
                        toRet.characterLength += nextChar - '0';
                    }
                }
                else
                {
                    // canceled!
                    // return length
                    toRet.length *= -1;
                    return toRet;
                }
            }
            // Reaching the end of the pattern without a type letter leaves the specifier invalid.
            toRet.length = -1;

            return toRet;
        }

        /// <summary>
        /// Accepts a single letter from endingLetters, one h or l before d, u, x or f, or "ll"
        /// before one of those; "hu", "lf" and "llx" pass, while "hs" and "lhd" fail. A precision
        /// is allowed only with an f type, and a width only with d, u, x or f, so "%.2d" and "%5s"
        /// are rejected.
        /// </summary>
        public bool IsValidType()
        {
            if((type.Length == 1 && endingLetters.Contains(type[0]))
                || (type.Length == 2 && typeModifiers.Contains(type[0]) && modifiedTypes.Contains(type[1]))
                || (type.Length == 3 && type[0] == 'l' && type[1] == 'l' && modifiedTypes.Contains(type[2])))
            {
                // valid match
                if((percentileLength != 0 && type[type.Length - 1] != 'f') || (characterLength != 0 && !modifiedTypes.Contains(type[type.Length -1])))
                {
                    // not allowed
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same checks as the override below, but also hands back the consumed text in valueStr,
        /// which stays "Non" whenever -1 is returned. A change to a type rule belongs in both
        /// methods.
        /// </summary>
        public int CheckPassed(string decode, out string valueStr, int startIndex = 0)
        {
            valueStr = "Non";
            if (!IsValid)
            {
                return -1;
            }

            string modType = type.ToLower();
            // FindLength decides how much text the specifier takes; the bounds check keeps
            // Substring from throwing when that count runs past the end of decode.
            int endIndex = FindLength(decode.Substring(startIndex));
            if (endIndex < 1 || startIndex + endIndex > decode.Length)
            {
                return -1;
            }
            string toCheck = decode.Substring(startIndex, endIndex);
            // Each numeric type must parse within its .NET range: "%d" (short) rejects "40000",
            // "%hu" (byte) rejects "300", and "%lld" takes a long. Types not listed, such as c, s,
            // hd or llx, are accepted whenever FindLength found at least one character.
            switch (modType)
            {
                // decode d 
                case "d":
                    short shValue;
                    if (!(short.TryParse(toCheck, out shValue)))
                    {
                        return -1;
                    }
                    break;
                // decode ld
                case "ld":
                    int iValue;
                    if (!(int.TryParse(toCheck, out iValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lld
                case "lld":
                    long lValue;
                    if (!(long.TryParse(toCheck, out lValue)))
                    {
                        return -1;
                    }
                    break;
                // decode u
                case "u":
                    ushort uValue;
                    if (!(ushort.TryParse(toCheck, out uValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lu
                case "lu":
                    uint ulValue;
                    if (!(uint.TryParse(toCheck, out ulValue)))
                    {
                        return -1;
                    }
                    break;
                case "llu":
                    ulong lulValue;
                    if (!(ulong.TryParse(toCheck, out lulValue)))
                    {
                        return -1;
                    }
                    break;
                // decode hu
                case "hu":
                    byte hValue;
                    if (!(byte.TryParse(toCheck, out hValue)))
                    {
                        return -1;
                    }
                    break;
                // decode x
                case "x":
                    // HexNumber accepts bare hex digits without a "0x" prefix; "x" must fit in 16
                    // bits and "lx" in 32.
                    if (!(ushort.TryParse(toCheck, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lx
                case "lx":
                    if (!(uint.TryParse(toCheck, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulValue)))
                    {
                        return -1;
                    }
                    break;
                // decode f
                case "f":
                    float fValue;
                    // float.TryParse without a provider follows the current culture's number
                    // format, including its decimal separator.
                    if (!(float.TryParse(toCheck, out fValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lf
                case "lf":
                    double lfValue;
                    if (!(double.TryParse(toCheck, out lfValue)))
                    {
                        return -1;
                    }
                    break;
                // decode %, just because can
                case "%":
                    // "%%" takes one character, which must itself be a '%'.
                    if (!toCheck.StartsWith("%"))
                    {
                        return -1;
                    }
                    break;
                default:
                    break;
            }

            valueStr = toCheck;
            return endIndex;
        }

        /// <summary>
        /// Returns the number of characters the specifier consumes at startIndex. Returns -1 when
        /// the specifier is invalid, FindLength finds nothing, or the text does not parse as the
        /// type.
        /// </summary>
        public override int CheckPassed(string decode, int startIndex = 0)
        {
            if (!IsValid)
            {
                return -1;
            }

            string modType = type.ToLower();
            int endIndex = FindLength(decode.Substring(startIndex));
            if(endIndex < 1 || startIndex + endIndex > decode.Length)
            {
                return -1;
            }
            string toCheck = decode.Substring(startIndex, endIndex);

            switch (modType)
            {
                // decode d 
                case "d":
                    short shValue;
                    if (!(short.TryParse(toCheck, out shValue)))
                    {
                        return -1;
                    }
                    break;
                // decode ld
                case "ld":
                    int iValue;
                    if (!(int.TryParse(toCheck, out iValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lld
                case "lld":
                    long lValue;
                    if (!(long.TryParse(toCheck, out lValue)))
                    {
                        return -1;
                    }
                    break;
                // decode u
                case "u":
                    ushort uValue;
                    if (!(ushort.TryParse(toCheck, out uValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lu
                case "lu":
                    uint ulValue;
                    if (!(uint.TryParse(toCheck, out ulValue)))
                    {
                        return -1;
                    }
                    break;
                case "llu":
                    ulong lulValue;
                    if (!(ulong.TryParse(toCheck, out lulValue)))
                    {
                        return -1;
                    }
                    break;
                // decode hu
                case "hu":
                    byte hValue;
                    if (!(byte.TryParse(toCheck, out hValue)))
                    {
                        return -1;
                    }
                    break;
                // decode x
                case "x":
                    if (!(ushort.TryParse(toCheck, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lx
                case "lx":
                    if (!(uint.TryParse(toCheck, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulValue)))
                    {
                        return -1;
                    }
                    break;
                // decode f
                case "f":
                    float fValue;
                    if (!(float.TryParse(toCheck, out fValue)))
                    {
                        return -1;
                    }
                    break;
                // decode lf
                case "lf":
                    double lfValue;
                    if(!(double.TryParse(toCheck, out lfValue)))
                    {
                        return -1;
                    }
                    break;
                // decode %, just because can
                case "%":
                    if (!toCheck.StartsWith("%"))
                    {
                        return -1;
                    }
                    break;
                default:
                    break;
            }

            return endIndex;
        }

        /// <summary>
        /// Returns how many leading characters of message belong to this specifier, with 0 or -1
        /// meaning none. It never checks that the text parses; CheckPassed does that afterwards.
        /// </summary>
        private int FindLength(string message)
        {
            // The message must be at least width + precision + 1 long, the 1 being the '.' of a
            // precision. Example: "%3.2f" needs at least 6 characters, and "%02d" 2.
            if(message.Length < ((percentileLength != 0 ? percentileLength + 1 : 0) + characterLength))
            {
                // encompasses message size + percentileLength
                return -1;
            }

            // Fixed-count path for the '0' flag. With a width and a precision, the count is width
            // + 1 + precision: "%03.1f" takes 5 characters, as in "012.5", plus one more when the
            // text starts with '-'.
            if (!max)
            {
                if (percentileLength != 0 && characterLength != 0)
                {
                    return percentileLength + 1 + characterLength + (message[0] == '-' ? 1 : 0);
                }

                // Width only: "%02d" on "07:" takes "07".
                if (characterLength != 0)
                {
                    return characterLength + (message[0] == '-' ? 1 : 0);
                }

                // With neither width nor precision, as in "%.02f", the count covers digits and one
                // leading '-' up to the first '.', then adds the '.' and the precision. "-3.14x"
                // gives 2 + 1 + 2 = 5. Other characters before the '.' are passed over uncounted,
                // and text with no '.' gives 0.
                int digitCount = 0;
                foreach (char chk in message)
                {
                    if (char.IsDigit(chk) || (digitCount == 0 && chk == '-'))
                    {
                        digitCount++;
                    }
                    else if (chk == '.')
                    {
                        return digitCount + 1 + percentileLength;
                    }
                }
                return 0;
            }

            // A char or a literal percent always takes exactly one character.
            if (type == "c" || type == "%")
            {
                return 1;
            }

            // %s covers text up to the first digit after its first character, or all of it when
            // no digit follows.
            if (type == "s")
            {
                // stop on number!
                int toRet = 0;
                // The first character is taken even if it is a digit: "abc12" gives 3, and "7ab9"
                // also gives 3.
                foreach(char chk in message)
                {
                    if(char.IsDigit(chk) && toRet > 0)
                    {
                        // stop!
                        return toRet;
                    }
                    toRet++;
                }
                return toRet;
            }

            // The width of this match; a minus sign widens it, and the key's own width stays.
            int width = characterLength;

            // Float scan over an optional '-', integer digits, a '.' and fraction digits. For "%f"
            // on "12.5;", prefit reaches 2, the '.' sets isPoint, '5' makes length 1, and ';'
            // returns 2 + 1 + 1 = 4, so "12.5" is taken.
            if(type[type.Length - 1] == 'f')
            {
                // have to do streaming
                int prefit = 0;
                bool isPoint = false;
                int length = 0;
                foreach (char chk in message)
                {
                    if(chk == '.') {
                        if (isPoint)
                        {
                            return prefit + length;
                        }
                        else
                        {
                            isPoint = true;
                        }
                    } 
                    else if (isPoint)
                    {
                        if(char.IsDigit(chk))
                        {
                            length++;
                            // With "%.1f" on "3.14", the second fraction digit makes length 2,
                            // above 1, and 1 + 2 + 1 = 4 is returned.
                            if(length > percentileLength && percentileLength != 0)
                            {
                                return prefit + length + 1;
                            }
                        }
                        else
                        {
                            return prefit + (isPoint ? 1 : 0) + length;
                        }
                    }
                    else if (char.IsDigit(chk) || (chk == '-' && prefit == 0))
                    {
                        // increment prefit
                        prefit++;
                        // A minus sign adds one to the width of this match only.
                        if((chk == '-' && width != 0))
                        {
                            width++;
                        }
                        // With a width, the scan returns prefit as soon as it exceeds the width,
                        // leaving any fraction unconsumed.
                        if ((prefit > width) && width != 0)
                        {
                            return prefit;
                        }
                    }
                    else
                    {
                        // error!
                        return prefit + (isPoint ? 1 : 0) + length;
                    }
                    
                }
                // Running off the end of message returns everything counted so far.
                return prefit + (isPoint ? 1 : 0) + length;
            }

            // assume basic hex/decimal rules are fine
            string numbers = "0123456789";
            // Hex types count only lowercase letters here, so "FF" under "%x" counts 0 characters
            // and fails.
            if (type[type.Length - 1] == 'x')
            {
                numbers += "abcdef";
            }
            else if(type[type.Length -1] == 'X')
            {
                numbers += "ABCDEF";
            }
            // cheat if can be negative :_: but probably okay
            if (type[type.Length - 1] == 'd')
            {
                // For d types, a '-' is accepted only as the first character, since the Trim below
                // removes it from numbers after the first pass.
                numbers += "-";
                // A leading '-' adds one to the width of this match here too.
                if(characterLength != 0 && message[0] == '-')
                {
                    width++;
                }
            }
            int numberLength = 0;
            foreach (char chk in message)
            {
                if (numbers.Contains(chk))
                {
                    numberLength++;
                    // With a width, counting stops once it reaches the width: "%3d" on "-12345"
                    // widens to 4 and takes "-123".
                    if (numberLength >= width && width != 0)
                    {
                        return numberLength;
                    }
                }
                else
                {
                    break;
                }
                // Trimming after each accepted character leaves only digits (and hex letters)
                // valid from the second character on.
                numbers = numbers.Trim('-');
            }
            // Without a width, the whole run of accepted characters is taken; "42;" gives 2.
            return numberLength;
        }
    }
}
