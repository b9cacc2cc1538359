/*
 * Gathers stateless game helpers on one manager: digit extraction, string joining and number
 * formatting for UI, random draws, float-to-int rounding, grid and vector math, and skin-code
 * arithmetic. Most helpers are static and build on each other: the formatters join through
 * StringSplicing, the lottery and pick-one helpers wrap UnityEngine.Random.Range, and the rounding
 * helpers wrap Mathf. The two skin draw methods build an ID as a head value plus a back value. The
 * color, price and name lookups later split that ID again by dividing by 10000 or by taking the
 * last three digits. TimeShowString is the only helper that reads instance state, namely the two
 * separator fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Tilemaps;


/// <summary>
/// 工具集
/// </summary>
public class ToolManager : ManagerBase<ToolManager>
{
    /// <summary>
    /// Separator between the two numbers in TimeShowString. The spaces around the colon are part of
    /// the output.
    /// </summary>
    private string timeS = " : ";
    /// <summary>
    /// Padding digit that TimeShowString puts in front of a second number below 10.
    /// </summary>
    private string zeroo = "0";

    /// <summary>
    /// Overrides Awake only to call the base version, so whatever start-up work ManagerBase does
    /// still runs.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
    }




    #region 提取数字


    /// <summary>
    /// 返回任意字符串中的数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int GetNumberInt(string str)
    {
        // Stays 0 when the input is null or empty, has no digits, or has more digits than an int
        // can hold.
        int number = 0;

        if (str != null && str != string.Empty)
        {
            //正则表达式：[^0-9]此表示取非
            str = Regex.Replace(str, @"[^0-9]+", "");

            // All non-digit runs are already removed, so signs and decimal points are lost:
            // "a1b2c3" gives 123, "-5" gives 5 and "1.5" gives 15. If nothing is left, or the
            // digits overflow int, TryParse fails and sets number to 0.
            int.TryParse(str, out number);
        }

        return number;
    }


    #endregion






    #region 算术


    /// <summary>
    /// 拼接字符串，代码短，慎用
    /// </summary>
    /// <param name="stringA"></param>
    /// <param name="stringB"></param>
    /// <returns></returns>
    public static string StringSplicing(string stringA, string stringB)
    {
        // string.Format writes a null argument as an empty string, so a null part adds nothing.
        // For two to five string arguments the compiler picks these fixed overloads rather than
        // the params form.
        return string.Format("{0}{1}", stringA, stringB);
    }

    public static string StringSplicing(params string[] stringN)
    {
        // The first element seeds the result, so a one-element call returns that element
        // unchanged. An empty array throws here when index 0 is read.
        string stringMid = stringN[0];
        for(int i = 1; i < stringN.Length;i++)
        {
            // Each pass builds a new string, so joining n parts makes n-1 intermediate strings.
            // This overload serves one argument, six or more, or an explicit array.
            stringMid = string.Format("{0}{1}", stringMid, stringN[i]);
        }

        return stringMid;
    }

    /// <summary>
    /// 拼接字符串，代码短，慎用
    /// </summary>
    /// <param name="stringA"></param>
    /// <param name="stringB"></param>
    /// <param name="stringC"></param>
    /// <returns></returns>
    public static string StringSplicing(string stringA, string stringB, string stringC)
    {
        // TextManager.AddColorForString uses this three-part form to put its text between the
        // given color tag and "</color>".
        return string.Format("{0}{1}{2}", stringA, stringB, stringC);
    }


    /// <summary>
    /// 拼接字符串，代码短，慎用
    /// </summary>
    /// <param name="stringA"></param>
    /// <param name="stringB"></param>
    /// <param name="stringC"></param>
    /// <returns></returns>
    public static string StringSplicing(string stringA, string stringB, string stringC,string stringD)
    {
        return string.Format("{0}{1}{2}{3}", stringA, stringB, stringC,stringD);
    }


    /// <summary>
    /// 拼接字符串，代码短，慎用
    /// </summary>
    /// <param name="stringA"></param>
    /// <param name="stringB"></param>
    /// <param name="stringC"></param>
    /// <returns></returns>
    public static string StringSplicing(string stringA, string stringB, string stringC, string stringD,string stringE)
    {
        return string.Format("{0}{1}{2}{3}{4}", stringA, stringB, stringC, stringD,stringE);
    }


    /// <summary>
    /// 数字字符串拆开，加三位数间隔
    /// </summary>
    /// <param name="coin"></param>
    /// <returns></returns>

    public static string StringSplicingCoin(string coin)
    {
        //final string
        string show = coin[coin.Length - 1].ToString();

        //倒着来
        for (int i = coin.Length - 2; i >= 0; i--)
        {
            // Digits are prepended from the right, and a comma goes in after every third digit
            // counted from the end, except before the first digit. For "1234567" the result grows
            // as 67, 567, ",567", "4,567", "34,567", "234,567", ",234,567" and finally
            // "1,234,567". coin must hold at least one character, because its last character is
            // read first; "5" returns "5".
            show = StringSplicing(coin[i].ToString(), show);

            //加间隔
            //except last number
            if (i != 0)
                if ((coin.Length - i) % 3 == 0)
                    show = StringSplicing(",", show);
        }


        return show;
    }




    /// <summary>
    /// 返回UI用时间数
    /// </summary>
    /// <param name="tim"></param>
    /// <returns></returns>
    public string TimeShowString(List<int> tim)
    {
        // tim must hold at least two values. The first is printed as it is, and the second is
        // padded to two digits.
        string showStr = tim[0].ToString();



        // {3, 7} gives "3 : 07", and {12, 45} gives "12 : 45".
        if (tim[1] < 10)
        {
            showStr = StringSplicing(showStr, timeS, zeroo, tim[1].ToString());
        }
        else
        {
            showStr = StringSplicing(showStr, timeS, tim[1].ToString());
        }
        return showStr;
    }






    /// <summary>
    /// 大数字加三位间隔
    /// </summary>
    /// <param name="coin"></param>
    /// <returns></returns>
    public static string BigNum(int coin)
    {
        string showStr = "";

        // Any number below 1000, negatives included, is printed unchanged.
        if (coin < 1000)
        {
            //no change
            showStr = coin.ToString();
        }
        else
        {
            // From 1000 to 99999 the number gets a thousands comma, from 100000 to 999999 it
            // becomes whole thousands with "K+", and from one million up it becomes a fixed cap.
            if (coin < 100000)
            {
                float changeK = coin * 0.001f;
                // The remainder is padded to three digits so the comma keeps its place: 5007 gives
                // 5 and 7, then "007", then "5,007"; 1234 gives "1,234".
                int lastNum = coin % 1000;
                string lastNumStr;

                if (lastNum < 10)
                {
                    lastNumStr = StringSplicing("00", lastNum.ToString());
                }
                else if (lastNum >= 10 && lastNum < 100)
                {
                    lastNumStr = StringSplicing("0", lastNum.ToString());
                }
                else
                {
                    lastNumStr = lastNum.ToString();
                }

                showStr = StringSplicing(((int)changeK).ToString(), ",", lastNumStr);
            }
            else if (coin >= 1000000)
            {
                // The cap text contains a rich-text color tag around an arrow, so the label that
                // shows it must render rich text.
                showStr = "999K+<color=#238E23>↑</color>";
            }
            else
            {
                // 250000 times 0.001 is 250, printed with "f0" as "250K+". f0 rounds, so 999600
                // prints as "1000K+".
                showStr = StringSplicing(((coin * 0.001f)).ToString("f0"), "K+");
            }
        }
        return showStr;
    }


    /// <summary>
    /// 大数字缩写显示
    /// </summary>
    /// <param name="coin"></param>
    /// <returns></returns>
    public static string numberToShort(int coin)
    {
        string showStr = "";

        // Any number below 10000, negatives included, is printed in full.
        if (coin < 10000)
        {
            //no change
            showStr = coin.ToString();
        }
        else
        {
            // big M
            if (coin >= 100000000)
            {
                // From 100 million up, the text is a fixed cap with a colored arrow.
                showStr = "99M+<color=#238E23>↑</color>";
            }
            else if (coin >= 10000000)
            {
                // From 10 million to just under 100 million the value keeps one decimal: 15000000
                // gives "15.0M+".
                showStr = StringSplicing(((coin * 0.000001f)).ToString("f1"), "M+");
            }
            else if (coin >= 1000000)
            {
                // From 1 million to just under 10 million the value keeps two decimals: 2500000
                // gives "2.50M+".
                showStr = StringSplicing(((coin * 0.000001f)).ToString("f2"), "M+");
            }


            //small k
            else if (coin >= 100000)
            {
                // From 100000 to 999999 the value shows whole thousands: 123456 gives "123K".
                showStr = StringSplicing(((coin * 0.001f)).ToString("f0"), "K");
            }
            else if (coin >= 10000)
            {
                // From 10000 to 99999 the value keeps one decimal: 12345 gives "12.3K".
                showStr = StringSplicing(((coin * 0.001f)).ToString("f1"), "K");
            }
            else
            {
                showStr = StringSplicing(((coin * 0.001f)).ToString("f2"), "K");
            }
        }
        return showStr;
    }



    /// <summary>
    /// 折半查找是否存在
    /// </summary>
    /// <param name="arr"></param>
    /// <param name="low"></param>
    /// <param name="high"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static bool ArrayContain(int[] arr, int low, int high, int key)
    {
        // Recursive binary search over arr[low..high], with both ends included. The slice must be
        // sorted ascending, or a present key can be missed. Start the search with low 0 and high
        // arr.Length - 1. mid is computed before the empty-range check but is only read after it.
        int mid = (low + high) / 2;

        // The range is empty once low passes high, so the key is absent. An empty array searched
        // with 0 and -1 returns false at once.
        if (low > high)
        {
            return false;
        }
        else
        {
            // Searching {1, 3, 5, 7} for 5: mid 1 holds 3, which is less than 5, so the search
            // moves to 2..3. There mid 2 holds 5 and the method returns true.
            if (arr[mid] == key)
            {
                return true;
            }
            else if (arr[mid] > key)
            {
                return ArrayContain(arr, low, mid - 1, key);
            }
            else
            {
                return ArrayContain(arr, mid + 1, high, key);
            }
        }
    }





    /// <summary>
    /// 对象数量展示
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    public static string ItemStackCount(int count)
    {
        // The count is widened to float, so any count below 1000 still prints as a plain integer.
        float hold = count;

        if (hold < 1000)
        {
            return hold.ToString();
        }
        else if (hold >= 1000 && hold < 1000000)
        {
            // 1500 gives 1.5 and then "1.5K". The "0.0" format rounds, so 999999 prints as
            // "1000.0K".
            float thousands = hold / 1000;
            return StringSplicing(thousands.ToString("0.0"), "K");
        }
        else if (hold >= 1000000 && hold < 1000000000)
        {
            // Millions follow the same pattern: 2345678 gives "2.3M".
            return StringSplicing((hold / 1000000).ToString("0.0"), "M");
        }
        else
        {
            // One billion and more show a fixed "999M".
            return "999M";
        }
    }



    /// <summary>
    /// 浮点数换整型
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    public static int FloatToInt(float count)
    {
        // Convert.ToInt32 rounds to the nearest integer and sends ties to the even one, so 2.5
        // gives 2 and 3.5 gives 4. A value outside the int range throws OverflowException.
        return Convert.ToInt32(count);
    }



    /// <summary>
    /// 按概率获取
    /// </summary>
    /// <returns></returns>
    public static int GetRandomCountByPercent()
    {
        // The int overload of Random.Range excludes its upper bound, so this returns 0 to 99.
        return UnityEngine.Random.Range(0, 100);
    }



    /// <summary>
    /// 按万分位
    /// </summary>
    /// <returns></returns>
    public static int GetRandomCountByPerThousand()
    {
        // Returns 0 to 9999, so each step is one ten-thousandth.
        return UnityEngine.Random.Range(0, 10000);
    }



    /// <summary>
    /// 按概率成功
    /// </summary>
    /// <param name="probability"></param>
    /// <returns></returns>
    public static bool Lottery(int probability)
    {
        // Succeeds with chance probability/100: a probability of 30 succeeds when the roll is 0 to
        // 29. A value of 0 or less never succeeds, and 100 or more always does.
        if (GetRandomCountByPercent() < probability)
            return true;
        else
            return false;
    }



    /// <summary>
    /// 按概率成功，概率按万分位
    /// </summary>
    /// <param name="probability"></param>
    /// <returns></returns>
    public static bool LotteryFloat(int probability)
    {
        // Uses the same test on the 0-9999 roll, so probability is read in ten-thousandths: 250
        // means a 2.5% chance.
        if (GetRandomCountByPerThousand() < probability)
            return true;
        else
            return false;
    }



    /// <summary>
    /// 随机取一个值
    /// </summary>
    /// <param name="lst"></param>
    /// <returns></returns>
    public static int GetSingleRandomCount(params int[] lst)
    {
        // Every position is equally likely, so a value listed more than once is picked more often.
        // For an empty array, Range(0, 0) returns 0 and reading index 0 throws.
        return lst[UnityEngine.Random.Range(0, lst.Length)];
    }


    public static string GetSingleRandomCount(string[] lst)
    {
        return lst[UnityEngine.Random.Range(0, lst.Length)];
    }


    /// <summary>
    /// This is the list form that GetSomeRandomCount calls after each removal, so the draw covers
    /// only the values still left.
    /// </summary>
    public static int GetSingleRandomCount(List<int> lst)
    {
        return lst[UnityEngine.Random.Range(0, lst.Count)];
    }




    /// <summary>
    /// 随机取几个值
    /// </summary>
    /// <param name="lst"></param>
    /// <returns></returns>
    public static int[] GetSomeRandomCount(int[] lst, int ct)
    {
        // ct must not exceed the number of values in lst. Once the working list is empty, the next
        // pick reads index 0 of an empty list and throws. List.Remove deletes only the first equal
        // value, so a value listed twice in lst can be picked twice.
        int[] backCount = new int[ct];
        List<int> createLst = new List<int>();


        //当前内容拷到新表，未序列化，顺序
        for (int i = 0; i < lst.Length; i++)
        {
            // The values are copied into a new list, so the caller's array stays untouched while
            // picked values are removed.
            createLst.Add(lst[i]);
        }


        //开始随机
        for (int i = 0; i < ct; i++)
        {
            //取值
            int currentCt = GetSingleRandomCount(createLst);

            //删除值
            createLst.Remove(currentCt);

            //提交
            backCount[i] = currentCt;
        }


        return backCount;
    }


    /// <summary>
    /// 随机取几个值
    /// </summary>
    /// <param name="lst"></param>
    /// <returns></returns>
    public static List<int> GetSomeRandomCount(List<int> lst, int ct)
    {
        // Works like the array version but returns a list. The copy below is taken with the list
        // constructor.
        List<int> backCount = new List<int>();
        // This copy protects the caller's list from the removals below.
        List<int> createLst = new List<int>(lst);



        //开始随机
        for (int i = 0; i < ct; i++)
        {
            //取值
            int currentCt = GetSingleRandomCount(createLst);

            //删除值
            createLst.Remove(currentCt);

            //提交
            backCount.Add(currentCt);
        }


        return backCount;
    }



    /// <summary>
    /// 攻速服务器和本地的矫正
    /// </summary>
    /// <param name="systemCount"></param>
    public static float AttackRate_SystemToPersecondCount(int systemCount)
    {
        float calc = (float)systemCount;

        // The rate is 50 divided by the count: a count of 25 gives 2 per second. A count of 0 is
        // divided as a float and gives infinity instead of throwing.
        return 50f / calc;
    }


    /// <summary>
    /// 时间，攻速转服务器数值
    /// </summary>
    /// <param name="persecondCount"></param>
    public static int AttackRate_PersecondCountToSystem(float persecondCount)
    {
        float calc = persecondCount;

        // Inverse of the method above, rounded down. 2 per second gives 25, but 3 per second gives
        // 16.67 and so 16, so a round trip can change the value.
        return FloatToInt_ByDown(50f / calc);
    }




    /// <summary>
    /// 浮点转整型，四舍五入
    /// </summary>
    /// <param name="vl"></param>
    /// <returns></returns>
    public static int FloatToInt_Normal(float vl)
    {
        // Mathf.RoundToInt also sends ties to the even integer: 2.5 gives 2 and 3.5 gives 4.
        return Mathf.RoundToInt(vl);
    }



    /// <summary>
    /// 浮点转整型，向上取整
    /// </summary>
    /// <param name="vl"></param>
    /// <returns></returns>
    public static int FloatToInt_ByUp(float vl)
    {
        // Rounds toward positive infinity: 2.1 gives 3, and -2.1 gives -2.
        return Mathf.CeilToInt(vl);
    }


    /// <summary>
    /// 浮点转整型，向下取整
    /// </summary>
    /// <param name="vl"></param>
    /// <returns></returns>
    public static int FloatToInt_ByDown(float vl)
    {
        // Rounds toward negative infinity, unlike an int cast: -0.3 gives -1, while (int)-0.3
        // gives 0. The tile helpers below depend on this for negative coordinates.
        return Mathf.FloorToInt(vl);
    }


    #endregion






    #region 向量/坐标



    /// <summary>
    /// 获取向量的网格归正值
    /// </summary>
    /// <returns></returns>
    public Vector3 GetTilePos(Vector3 originPos)
    {
        
        // Snaps a position to the center of its unit cell and drops z: (2.7, -0.3, 5) gives (2.5,
        // -0.5, 0).
        return new Vector3(FloatToInt_ByDown(originPos.x) + 0.5f, FloatToInt_ByDown(originPos.y) + 0.5f, 0);
    }


    /// <summary>
    /// 获取网格类型的坐标
    /// </summary>
    /// <param name="originPos"></param>
    /// <returns></returns>
    public Vector3Int WorldToTilePos(Vector3 originPos)
    {
        // Returns the lower-left corner of the cell as integers: (2.7, -0.3) gives (2, -1, 0).
        // That is the same cell whose center GetTilePos returns.
        return new Vector3Int(FloatToInt_ByDown(originPos.x), FloatToInt_ByDown(originPos.y), 0);
    }



    /// <summary>
    /// 获取比例值
    /// </summary>
    /// <param name="currentCt"></param>
    /// <param name="maxCt"></param>
    /// <returns></returns>
    public float CheckNumPer(int currentCt, int maxCt)
    {
        // Float division, so 3 of 4 gives 0.75. A maxCt of 0 gives infinity or NaN instead of an
        // exception.
        return (float)currentCt / (float)maxCt;
    }


    /// <summary>
    /// 把三位数转一位，向下取整去掉小数，如：3个水晶
    /// </summary>
    /// <param name="vl"></param>
    /// <param name="eachCount"></param>
    /// <returns></returns>
    public int CheckThreeToOne_Down(int vl, int eachCount)
    {
        // 7 with an eachCount of 3 gives 2.33, rounded down to 2.
        return FloatToInt_ByDown((float)vl / (float)eachCount);
    }


    /// <summary>
    /// 把三位数转一位，向上取整去掉小数，如：3个水晶
    /// </summary>
    /// <param name="vl"></param>
    /// <param name="eachCount"></param>
    /// <returns></returns>
    public int CheckThreeToOne_Up(int vl, int eachCount)
    {
        // The same 7 and 3 round up to 3, so a remainder costs one more unit.
        return FloatToInt_ByUp((float)vl / (float)eachCount);
    }




    /// <summary>
    /// 整数百分比增加
    /// </summary>
    /// <param name="sourceInt"></param>
    /// <param name="targetPer"></param>
    /// <returns></returns>
    public int IntIncreasePercent(int sourceInt, int targetPer)
    {
        // targetPer is scaled by 0.001, so it is read in thousandths: 200 with 150 gives 200 + 30
        // = 230. The sum is then rounded to nearest, with ties going to the even integer.
        return FloatToInt(sourceInt + (sourceInt * (targetPer * 0.001f)));
    }


    /// <summary>
    /// 整数百分比增加，向上取整
    /// </summary>
    /// <param name="sourceInt"></param>
    /// <param name="targetPer"></param>
    /// <returns></returns>
    public int IntIncreasePercent_ByUp(int sourceInt, int targetPer)
    {
        // The same increase, rounded up: 101 with 5 gives 101.505 and then 102.
        return FloatToInt_ByUp(sourceInt + (sourceInt * (targetPer * 0.001f)));
    }


    /// <summary>
    /// 整数百分比增加，向下取整
    /// </summary>
    /// <param name="sourceInt"></param>
    /// <param name="targetPer"></param>
    /// <returns></returns>
    public int IntIncreasePercent_ByDown(int sourceInt, int targetPer)
    {
        // The same increase, rounded down: 101 with 5 gives 101.
        return FloatToInt_ByDown(sourceInt + (sourceInt * (targetPer * 0.001f)));
    }






    /// <summary>
    /// 把0-1的浮点转成1-100
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    public float FloatToPercent_Int(float count)
    {
        // 0.35 gives 35. The result stays a float and is not clamped, so inputs outside 0 to 1
        // pass through scaled.
        return count * 100;
    }


    /// <summary>
    /// 用两个数来表达百分比
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public float TwoCountToPercent(int a, int b)
    {
        // 1 of 4 gives 25. A b of 0 gives infinity or NaN.
        return ((float)a / (float)b) * 100;
    }

    /// <summary>
    /// 用两个数表达浮点小数
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public float GetPercentFloat(int a, int b)
    {
        return ((float)a / (float)b);
    }

    /// <summary>
    /// 得到整数化百分比：1-100
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public int GetPercentInt(int a, int b)
    {
        // 1 of 3 gives 33.33, rounded to 33, and 2 of 3 gives 66.67, rounded to 67.
        return FloatToInt_Normal(((float)a / (float)b) * 100);
    }




    /// <summary>
    /// 向量旋转
    /// </summary>
    /// <param name="targetVec"></param>
    /// <param name="centerVec"></param>
    /// <param name="angle"></param>
    /// <returns></returns>
    public Vector3 VecRotate(Vector3 targetVec, Vector3 centerVec, float angle, Vector3 axi)
    {
        // Shifts targetVec so that centerVec becomes the origin, rotates it by angle degrees
        // around the axis axi, then shifts it back. Rotating (2, 1, 0) by 90 about z around (1, 1,
        // 0) gives (1, 2, 0).
        return (Quaternion.AngleAxis(angle, axi) * (targetVec - centerVec) + centerVec);
    }


    /// <summary>
    /// 向量围绕原点转动
    /// </summary>
    /// <param name="originVec"></param>
    /// <param name="angle"></param>
    /// <returns></returns>
    public Vector3 RotateVec(Vector3 originVec, float angle)
    {
        // Rotates around the z axis through the origin, in degrees: (1, 0, 0) by 90 gives (0, 1,
        // 0). Subtracting and adding Vector3.zero changes nothing.
        return Quaternion.AngleAxis(angle, new Vector3(0, 0, 1)) * (originVec - Vector3.zero) + Vector3.zero;
    }




    #endregion



    #region 皮肤






    /// <summary>
    /// 获取皮肤代码某位值
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public int GetSkinCode(int pos, int skinCode)
    {
        int digit = 0;
        int code = skinCode;

        // Reads one decimal place of skinCode chosen by pos. For 4321, pos 0 gives 4, pos 1 gives
        // 3, pos 2 gives 2 and pos 3 gives 1. pos 0 keeps every digit above the hundreds, so 54321
        // gives 54. Any other pos gives 0.
        switch (pos)
        {
            case 0:
                digit = code / 1000;
                break;
            case 1:
                digit = code / 100;
                digit = digit % 10;
                break;
            case 2:
                digit = code / 10;
                digit = digit % 10;
                break;
            case 3:
                digit = code % 10;
                break;
        }


        return digit;
    }


    /// <summary>
    /// 获取皮肤前缀
    /// </summary>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public int GetSkinFront(int skinCode)
    {
        // Drops the last three digits: 331005 gives 331.
        return skinCode / 1000;
    }


    /// <summary>
    /// 获取皮肤后缀
    /// </summary>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public float GetSkinBack(int skinCode)
    {
        // Turns the last three digits into a fraction below 1: 331005 gives 0.005, and 331999
        // gives 0.999.
        return (skinCode % 1000) * 0.001f;
    }


    /// <summary>
    /// 获取皮肤中段，补偿时使用，指皮肤ID：3200000/3210000/2130000
    /// </summary>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public int GetSkinMid(int skinCode)
    {
        // Drops the last three digits, then keeps the next four: 3210000 gives 3210, and 23456789
        // gives 3456.
        return skinCode / 1000 % 10000;
    }


    /// <summary>
    /// 获取皮肤等级
    /// </summary>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public int GetSkinLevel(int skinCode)
    {
        // Keeps only the digits from the ten-millions up: 23456789 gives 2. Any code below
        // 10000000 gives 0.
        return skinCode / 10000000;
    }


    /// <summary>
    /// 获取武器皮肤补偿
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public int GetSkinBP_Weapon(int level)
    {
        // Levels 2 and 3 both give 35. Level 4, any higher level and any negative level give 50.
        switch (level)
        {
            case 0:
                return 16;

            case 1:
                return 26;

            case 2:
                return 35;

            case 3:
                return 35;

            case 4:
                return 50;

            default:
                return 50;
        }
    }






    /// <summary>
    /// 繁殖一个新色
    /// </summary>
    /// <param name="skinCode"></param>
    /// <returns></returns>
    public int GetNewColor(int skinCode)
    {
        // Keeps every digit above the last three and replaces those three with a random value from
        // 0 to 999: 331005 becomes 331000 plus the roll.
        return (skinCode / 1000 * 1000) + (UnityEngine.Random.Range(0, 1000));
    }





    //改材质
    public void CreateNewMaterial(GameObject obj)
    {
        if (obj.GetComponent<UnityEngine.UI.Image>())
        {
            obj.GetComponent<UnityEngine.UI.Image>();


        }
    }



 

    /// <summary>
    /// 武器箱-抽武器
    /// </summary>
    /// <param name="boxID"></param>
    /// <returns></returns>
    public int[] GetBoxWeaponListg(int boxID)
    {



        //需要时加/去商品/福利
        switch (boxID)
        {
            //default
            case -201:
                // Box IDs -201 to -204 each return a fixed list, and any other ID falls through to
                // the copy of the -201 list at the end. A new array is built on each call, so
                // changing a returned array does not affect later calls.
                return new int[]{
                //I级（普）1000-1004
                1000, 1001, 1002, 1003, 1004,

                //I级（高）1005-1014
                1007, 1013,

                //II(普) 1003-1012
                1008, 1009, 1010, 1011, 1012,

                //II(高) 1013-1015
                1019, 1020, 1105,

                //III(普) 1016-1020
                1015, 1016, 1017, 1018,

                //III（高）1021-1028
                1026, 1028,

                //特殊
                //1029大红雨伞，1030独孤，
                1029, 1030,

                //1031-1042均为传说道具，为伤害而打击
                1034,

                //透明1065/粉红1067/黄色1069/淡蓝1070
                1065, 1067, 1069, 1070,

                //保藏
                //深紫1021/猩红1022/猿血1023/猿尾1024/红太1025
                //爆炭1039/酸图1040/等离1037/激锐1038
                //气2044/斩2045/穿0046/炸0047
                //狩猎枪1102/诸神铡1043/炸鸡1051/天使1052
                1021, 1022, 1023, 1024, 1025, 1039, 1040, 1037, 1038, 1044, 1045, 1046, 1047, 1102, 1043, 1051, 1052

            };
            //黄金武器箱
            case -202:
                // The lists for -202, -203 and -204 hold the same values as the SkinBack lists of
                // GetWeaponSkinRandom cases 2, 3 and 4, and -201 matches case 1. An ID added to
                // one list must also be added to its pair for the two to stay equal.
                return new int[]{
                //黄色的热闹
                1005, 1079,

                //楚神
                1014,

                //蓝灰极寒，枯叶迷踪，红叶妖姬，焚世浩劫
                1064, 1081, 1106, 1107,

                //太阳1027，
                //黄色冲，幽冥
                1027, 1031, 1082, 1083, 1084, 1085,

                //东风，立秋
                1086, 1087,

                //黑金，青光，爆舰，残阳
                1088, 1089,

                //超射
                1041, 1048,

                //金击炮1101，电磁炮1050，元素炮1099
                1101, 1050, 1099
            };
            //钻石武器箱
            case -203:
                return new int[]{
                //惊艳
                1006,
                //蓝色的狂放
                1078,
                //龙舞武器往上第六个
                1063,

                //绿熔，橙华，莓氏，粉彤
                1071, 1080, 1108,

                //黄太，火神
                1032, 1033,
                //晶陨，鬼毁
                1066, 1068,
                //梦幻炸弹，米排，H元射，给列
                1091, 1092, 1093, 1094,

                //锐激
                1042,

                //巨飞
                1103,

                //绝僵
                1049,

                //L激光，H束子，加热焰，磁化激
                1097, 1098
            };
            //武器
            case -204:
                return new int[]{
                //蜘蛛，雷电
                1035, 1036,
                //橘光
                1072,
                //核弹，喷火
                1073, 1074,
                //澳日克1075，科曼多1076，等离2枪1077
                1075, 1076, 1077,

                //LINE，MAD，KFC，NIKE，KING
                1090, 1095, 1096, 1100, 1104,

                //ABC，大本钟
                1109, 1110


            };
        }





        //default
        return new int[]{
                //I级（普）1000-1004
                1000, 1001, 1002, 1003, 1004,

                //I级（高）1005-1014
                1007, 1013,

                //II(普) 1003-1012
                1008, 1009, 1010, 1011, 1012,

                //II(高) 1013-1015
                1019, 1020, 1105,

                //III(普) 1016-1020
                1015, 1016, 1017, 1018,

                //III（高）1021-1028
                1026, 1028,

                //特殊
                //1029大红雨伞，1030独孤，
                1029, 1030,

                //1031-1042均为传说道具，为伤害而打击
                1034,

                //透明1065/粉红1067/黄色1069/淡蓝1070
                1065, 1067, 1069, 1070,

                //保藏
                //深紫1021/猩红1022/猿血1023/猿尾1024/红太1025
                //爆炭1039/酸图1040/等离1037/激锐1038
                //气2044/斩2045/穿0046/炸0047
                //狩猎枪1102/诸神铡1043/炸鸡1051/天使1052
                1021, 1022, 1023, 1024, 1025, 1039, 1040, 1037, 1038, 1044, 1045, 1046, 1047, 1102, 1043, 1051, 1052

        };

    }




    /// <summary>
    /// 武器皮肤抽取
    /// </summary>
    /// <returns></returns>
    public int GetWeaponSkinRandom(int boxType)
    {

        //更换起始值
        int SkinHead = 330000;
        // The result is a head value from one of three tiers plus a back value from the box's
        // list. Every head is a multiple of 10000 from 110000 up, and every back is below 10000.
        // So skinID / 10000 later recovers the head tier, and the back survives as the lower
        // digits. SkinBack stays 1000 when boxType is outside 0 to 4.
        int SkinBack = 1000;

        //更换皮肤等级值
        if (Lottery(85))
        {
            // This branch is taken 85% of the time. Each head here divides by 10000 to 11, 14, 17,
            // 20, 23, 26, 29, 30 or 33, which is the first group in the color and price tables.
            // Repeated entries act as weights: 330000 fills 3 of the 20 slots.
            SkinHead = GetSingleRandomCount(new int[]{
						//I级
						330000, 330000, 330000,

						//II级
						290000, 290000, 290000,

						//III级
						300000, 300000, 300000,

						//I超级
						140000, 140000, 140000,

						//II超级
						170000, 170000,

						//III超级
						230000, 230000,

						//红宝石
						110000, 110000,

						//切克闹，卡兰狄
						200000, 260000
				});

        }
        else if (Lottery(75))
        {

            // Reached on 75% of the remaining 15%, about 11.25% overall. Each head here falls in
            // the second color and price group (12, 15, 18, 21, 24, 27, 31 and 34).
            SkinHead = GetSingleRandomCount(new int[]{
					//艾莫利塞、轻羽之翼、幽紫罗兰、苹果红酒、夜空上的星星、大海的眼睛、谁的田野（立方体）、谁的田野（打印机）、金元宝、高压电、简单又易冷
					310000, 310000, 240000, 240000, 180000, 180000, 150000, 210000, 120000, 270000, 340000
				});
        }
        else
        {
            // The remaining draws, about 3.75%, come from the third group (13, 16, 19, 22, 25, 28,
            // 32 and 35), which carries the highest price.
            SkinHead = GetSingleRandomCount(new int[]{
						//白兔面包、城堡骑士、张元潮、圣诞涂鸦
						320000, 160000, 130000, 190000,

						//地狱吹、生化涂鸦
						220000, 250000,

						//促晓生
						280000,

						//棱镜
						350000
				});

        }


        //更换皮肤ID
        switch (boxType)
        {
            case 0:
                // Box type 0 draws from a shorter list whose values are all taken from the default
                // pool used in case 1.
                SkinBack = GetSingleRandomCount(new int[]{
						1000, 1001, 1002, 1003,
						1007, 1008, 1009, 1010, 1011, 1012,
						1015, 1016, 1017, 1018,
						1021, 1022, 1023, 1024, 1025,
						1037, 1038, 1043,
				});
                break;
            case 1:
                SkinBack = GetSingleRandomCount(new int[]{

						//default
						//I级（普）1000-1004
						1000, 1001, 1002, 1003, 1004,

						//I级（高）1005-1014
						1007, 1013,	

						//II(普) 1003-1012
						1008, 1009, 1010, 1011, 1012,
	
						//II(高) 1013-1015
						1019, 1020, 1105,

						//III(普) 1016-1020
						1015, 1016, 1017, 1018,

						//III（高）1021-1028
						1026, 1028,

						//特殊
						//1029大红雨伞，1030独孤，
						1029, 1030,

						//1031-1042均为传说道具，为伤害而打击
						1034,

						//透明1065/粉红1067/黄色1069/淡蓝1070
						1065,1067,1069,1070,

						//保藏
						//深紫1021/猩红1022/猿血1023/猿尾1024/红太1025
						//爆炭1039/酸图1040/等离1037/激锐1038
						//气2044/斩2045/穿0046/炸0047
						//狩猎枪1102/诸神铡1043/炸鸡1051/天使1052
						1021, 1022, 1023, 1024, 1025, 1039, 1040, 1037, 1038, 1044, 1045, 1046, 1047, 1102, 1043, 1051, 1052

				});
                break;
            case 2:
                SkinBack = GetSingleRandomCount(new int[]{

						//黄色的热闹
						1005, 1079,

						//楚神
						1014,

						//蓝灰极寒，枯叶迷踪，红叶妖姬，焚世浩劫
						1064,1081,1106,1107,

						//太阳1027，
						//黄色冲，幽冥
						1027,1031,1082,1083,1084,1085,

						//东风，立秋
						1086,1087,

						//黑金，青光，爆舰，残阳
						1088,1089,

						//超射
						1041, 1048,

						//金击炮1101，电磁炮1050，元素炮1099
						1101,1050,1099
				});
                break;
            case 3:
                SkinBack = GetSingleRandomCount(new int[]{
						//惊艳
						1006,

						//蓝色的狂放
						1078,

						//龙舞武器往上第二个
						1063,

						//绿熔，橙华，莓氏，粉彤
						1071,1080,1108,

						//黄太，火神
						1032,1033,

						//晶陨，鬼毁
						1066,1068,

						//梦幻炸弹，米排，H元射，给列
						1091,1092,1093,1094,

						//锐激
						1042,

						//巨飞
						1103,

						//绝僵
						1049,

						//L激光，H束子，加热焰，磁化激
						1097,1098
				});
                break;
            case 4:
                SkinBack = GetSingleRandomCount(new int[]{

						//蜘蛛，雷电
						1035, 1036,

						//橘光
						1072,

						//核弹，喷火
						1073, 1074,

						//澳日克1075，科曼多1076，等离2枪1077
						1075,1076,1077,

						//LINE，MAD，KFC，NIKE，KING
						1090,1095,1096,1100,1104,

						//ABC，大本钟
						1109,1110
				});
                break;
        }




        // Head 290000 with back 1019 gives 291019. Dividing by 10000 gives 29 for the color and
        // price lookups, and GetSkinFront gives 291.
        return SkinHead + SkinBack;
    }


    /// <summary>
    /// 部件皮肤抽取
    /// </summary>
    /// <returns></returns>
    public int GetPartsSkinRandom()
    {

        //部件皮肤
        //001 5级190串（保藏）
        //002 4级200星（保藏）
        //003 4级155环（体积光波）
        //004 4级(体积光波)
        //005 3级(体积塑性炸药围腰盾)
        //006 2级
        //007 1级
        //008 0级
        //009 2级（保藏)
        //010 保藏（独樨）

        int SkinHead = 330000;
        // Part skins use the same three head tiers with slightly different odds: 84% for the first
        // group, 76% of the remaining 16% (about 12.2%) for the second, and about 3.8% for the
        // third. SkinBack stays 2000 only if no branch assigns it, and every branch below does.
        int SkinBack = 2000;

        //更换皮肤等级值
        if (Lottery(84))
        {
            SkinHead = GetSingleRandomCount(new int[]{
						//I级
						330000, 330000, 330000,

						//II级
						290000, 290000, 290000,

						//III级
						300000, 300000, 300000,

						//I超级
						140000, 140000, 140000,

						//II超级
						170000, 170000,

						//III超级
						230000, 230000,

						//红宝石
						110000, 110000,

						//切克闹，卡兰狄
						200000, 260000
				});

        }
        else if (Lottery(76))
        {

            SkinHead = GetSingleRandomCount(new int[]{
					//艾莫利塞、轻羽之翼、幽紫罗兰、苹果红酒、夜空上的星星、大海的眼睛、谁的田野（立方体）、谁的田野（打印机）、金元宝、高压电、简单又易冷
					310000, 310000, 240000, 240000, 180000, 180000, 150000, 210000, 120000, 270000, 340000
				});
        }
        else
        {
            SkinHead = GetSingleRandomCount(new int[]{
						//白兔面包、城堡骑士、张元潮、圣诞涂鸦
						320000, 160000, 130000, 190000,

						//地狱吹、生化涂鸦
						220000, 250000,

						//促晓生
						280000,

						//棱镜
						350000
				});

        }


        //更换部件皮肤ID
        if (Lottery(40))
        {
            // This first back list is used 40% of the time. The next list gets 50% of the
            // remaining 60%, which is 30%, and the last list gets the other 30%. Within a list,
            // every back value is equally likely.
            SkinBack = GetSingleRandomCount(new int[]{
                2003, 2004, 2005, 2006, 2007, 2008, 2009, 2010, 2011, 2012, 2014, 2018, 2024, 2028, 2029, 2030, 2031, 2032, 2033, 2034, 2044, 2045, 2046, 2047, 2084, 2096, 2097
				});
        }
        else if (Lottery(50))
        {
            SkinBack = GetSingleRandomCount(new int[]{
					2000, 2001, 2002, 2013,
					2026, 2035, 2036, 2037,
					2038, 2039, 2042, 2043, 2049, 2050,
					2051, 2052, 2053, 2054, 2055,
					2056, 2059, 2065, 2066, 2067, 2068, 2069,
					2072, 2076, 2079, 2080,
					2090, 2091, 2093, 2094,
					2098, 2099,
					2102, 2103, 2104, 2107, 2108
				});
        }
        else
        {
            SkinBack = GetSingleRandomCount(new int[]{
					2015, 2016, 2017, 2019,
					2025, 2027, 2040, 2041, 2048, 2057, 2058, 2060, 2061, 2062,
					2063, 2064, 2070, 2074, 2075, 2077, 2078, 2081, 2082, 2083, 2085, 2086, 2087, 2088, 2089, 2092,
					2095, 2100, 2101, 2105, 2106,
					2109, 2110, 2111
				});
        }

        // Head 330000 with back 2045 gives 332045. Its quotient by 10000 is 33 for the color and
        // price tables, and the back 2045 lies in the range that PartsSkinName names.
        return SkinHead + SkinBack;
    }





    /// <summary>
    /// 发射道具通过对应的皮肤ID取对应颜色
    /// </summary>
    /// <param name="skinID"></param>
    /// <returns></returns>
    public Color GetSkinColor_High(int skinID)
    {
        // Groups skins by skinID / 10000, the head tier of a drawn skin. The first group gives
        // light blue (0.392, 0.717, 1), the second purple (0.764, 0.392, 1) and the third yellow
        // (1, 0.882, 0.392). A bare back value such as 1005 divides to 0 and falls to white.
        switch (skinID / 10000)
        {
            case 11:
            case 14:
            case 17:
            case 20:
            case 23:
            case 26:
            case 29:
            case 30:

            case 33:
                return new Color(0.392f, 0.717f, 1f, 1f);

            case 12:
            case 15:
            case 18:
            case 21:
            case 24:
            case 27:
            case 31:
            case 34:
                return new Color(0.764f, 0.392f, 1f, 1f);

            case 13:
            case 16:
            case 19:
            case 22:
            case 25:
            case 28:
            case 32:

            case 35:
                return new Color(1f, 0.882f, 0.392f, 1f);

            default:
                //没皮肤，默认白；只是优雅，没任何品质
                return new Color(1f, 1f, 1f, 1f);

        }
    }



    /// <summary>
    /// 获取皮肤价格
    /// </summary>
    /// <param name="skinID"></param>
    /// <returns></returns>
    public int GetSkinPrice(int skinID)
    {
        // Uses the same three groups as the color lookups, priced 16, 58 and 136. Any other
        // quotient, including that of an ID with no head, costs 68.
        switch (skinID / 10000)
        {
            case 11:
            case 14:
            case 17:
            case 20:
            case 23:
            case 26:
            case 29:
            case 30:
            case 33:
                return 16;
            case 12:
            case 15:
            case 18:
            case 21:
            case 24:
            case 27:
            case 31:
            case 34:
                return 58;
            case 13:
            case 16:
            case 19:
            case 22:
            case 25:
            case 28:
            case 32:
            case 35:
                return 136;
            default:
                return 68;
        }
    }
    /// <summary>
    /// Gives the lower prices 8, 29 and 68 for the same three groups, with a default of 32.
    /// </summary>
    public int GetSkinPriceHalf(int skinID)
    {
        switch (skinID / 10000)
        {
            case 11:
            case 14:
            case 17:
            case 20:
            case 23:
            case 26:
            case 29:
            case 30:
            case 33:
                return 8;
            case 12:
            case 15:
            case 18:
            case 21:
            case 24:
            case 27:
            case 31:
            case 34:
                return 29;
            case 13:
            case 16:
            case 19:
            case 22:
            case 25:
            case 28:
            case 32:
            case 35:
                return 68;
            default:
                return 32;
        }
    }




    /// <summary>
    /// 壳飞颜色通过皮肤
    /// </summary>
    /// <param name="skinID"></param>
    /// <returns></returns>
    public Color GetSkinColor_Low(int skinID)
    {
        // Returns muted versions of the three colors of GetSkinColor_High, with the same grouping
        // and the same white default.
        switch (skinID / 10000)
        {
            case 11:
            case 14:
            case 17:
            case 20:
            case 23:
            case 26:
            case 29:
            case 30:

            case 33:
                return new Color(0.615f, 0.694f, 0.764f, 1f);

            case 12:
            case 15:
            case 18:
            case 21:
            case 24:
            case 27:
            case 31:
            case 34:
                return new Color(0.709f, 0.615f, 0.764f, 1f);

            case 13:
            case 16:
            case 19:
            case 22:
            case 25:
            case 28:
            case 32:

            case 35:
                return new Color(0.764f, 0.741f, 0.615f, 1f);

            default:
                //没皮肤，默认白；只是优雅，没任何品质
                return new Color(1f, 1f, 1f, 1f);

        }
    }




    /// <summary>
    /// 获取部件对应皮肤
    /// </summary>
    /// <param name="partsID"></param>
    /// <returns></returns>
    public int PartsCheckSkinList(int partsID)
    {
        // Maps a part ID to its part-skin back value. Most skins take two part IDs, and 2238 to
        // 2240 take three. Some back values, such as 2020 to 2023, are never returned. Any
        // unlisted ID gives 0.
        switch (partsID)
        {
            //脉冲护身
            case 2000:
            case 2021:
                return 2000;

            //燃爆护身
            case 2006:
            case 2027:
                return 2001;

            //自爆甲护
            case 2012:
            case 2033:
                return 2002;

            //闪避
            case 2039:
            case 2050:
                return 2003;

            //滑行
            case 2040:
            case 2051:
                return 2004;

            //跳台
            case 2041:
            case 2052:
                return 2005;

            //攻速
            case 2042:
            case 2053:
                return 2006;

            //盲目
            case 2043:
            case 2054:
                return 2007;

            //火力
            case 2044:
            case 2055:
                return 2008;

            //爆炎
            case 2045:
            case 2056:
                return 2009;

            //剧毒
            case 2046:
            case 2057:
                return 2010;

            //坚硬
            case 2047:
            case 2058:
                return 2011;

            //回复
            case 2048:
            case 2059:
                return 2012;

            //13保藏
            case 2049:
            case 2060:
                return 2013;

            //粘液
            case 2061:
            case 2062:
                return 2014;

            //14保藏Butterfly
            case 2063:
                return 2015;
            //15保藏Cat
            case 2064:
                return 2016;
            //16保藏Blur
            case 2065:
                return 2017;


            //17保藏Lightning
            case 2067:
            case 2068:
                return 2018;

            //18保藏滑体
            case 2069:
                return 2019;

            case 2070:
            case 2071:
                return 2024;

            //环绕
            case 2072:
                return 2025;

            //19保藏10雷
            case 2073:
            case 2074:
                return 2026;

            //24检测
            case 2075:
            case 2076:
                return 2027;

            //25索夫
            case 2077:
            case 2078:
                return 2028;

            //26火神
            case 2079:
            case 2080:
                return 2029;

            //27独孤
            case 2081:
            case 2082:
                return 2030;

            //28体火
            case 2083:
            case 2084:
                return 2031;

            //29硬
            case 2085:
            case 2086:
                return 2032;

            //30-掠
            case 2087:
            case 2088:
                return 2033;

            //31坚
            case 2089:
            case 2090:
                return 2034;

            //32-空
            case 2091:
            case 2092:
                return 2035;

            //33四叶
            case 2093:
                return 2036;

            case 2094:
            case 2095:
                return 2037;

            case 2096:
            case 2097:
                return 2038;

            //37国
            case 2098:
                return 2039;

            //38磨
            case 2099:
            case 2100:
                return 2040;

            //39调
            case 2101:
            case 2102:
                return 2041;

            //40电挞
            case 2103:
            case 2104:
                return 2042;

            //41玄武
            case 2105:
                return 2043;

            //42潮
            case 2106:
            case 2107:
                return 2044;

            //43鬼
            case 2108:
            case 2109:
                return 2045;

            //44地震
            case 2110:
            case 2111:
                return 2046;

            //45本命
            case 2112:
            case 2113:
                return 2047;

            //0.9幻灵
            case 2114:
            case 2115:
                return 2048;

            //46回
            case 2116:
            case 2117:
                return 2049;

            //47孢子
            case 2118:
            case 2119:
                return 2050;

            //48属性
            case 2120:
            case 2121:
                return 2051;

            //49傀儡
            case 2122:
            case 2123:
                return 2052;

            //50月响
            case 2124:
            case 2125:
                return 2053;

            //51紫男
            case 2005:
            case 2026:
                return 2054;

            //52红女
            case 2011:
            case 2032:
                return 2055;

            //53琥女
            case 2017:
            case 2038:
                return 2056;


            //54小丸
            case 2187:
            case 2188:
                return 2057;


            //55迷瞪
            case 2189:
            case 2190:
                return 2058;

            //56拉蒂
            case 2191:
            case 2192:
                return 2059;

            case 2193:
            case 2194:
                return 2061;

            //59双爆
            case 2195:
            case 2198:
                return 2062;

            //60双枪
            case 2196:
            case 2199:
                return 2063;

            //61双钩
            case 2197:
            case 2200:
                return 2064;

            //62空命
            case 2201:
            case 2202:
                return 2065;

            case 2203:
            case 2204:
                return 2066;

            case 2205:
            case 2206:
                return 2067;

            //67叶镇
            case 2207:
            case 2208:
                return 2068;

            //68蒂杜
            case 2209:
            case 2210:
                return 2069;

            //69cola
            case 2211:
            case 2212:
                return 2070;

            //70R1
            //71圣诞铃铛
            case 2213:
                return 2072;

            //72海龟
            case 2214:
            case 2215:
                return 2074;

            //73红白
            case 2216:
                return 2075;

            //74裂
            case 2217:
            case 2218:
                return 2076;

            //75甜
            case 2219:
            case 2220:
                return 2077;

            //76动动
            case 2221:
                return 2078;

            //77大贺
            case 2222:
                return 2079;

            //78和可可
            case 2223:
                return 2080;

            //79怪蛙
            case 2224:
                return 2081;

            //80路路
            case 2225:
                return 2082;

            //81奇魅
            case 2226:
                return 2083;

            //82收
            case 2227:
                return 2084;

            //83-3月花灯
            case 2229:
            case 2288:
                return 2085;

            //84大L
            //85GM
            case 2230:
            case 2231:
                return 2086;

            //86大日
            case 2232:
            case 2233:
                return 2087;

            //87大月
            case 2234:
            case 2235:
                return 2088;

            //88大L
            case 2236:
            case 2237:
                return 2089;

            //89西装猫
            case 2238:
            case 2239:
            case 2240:
                return 2090;

            //90修狗
            case 2241:
                return 2091;

            //91理发猫
            case 2242:
            case 2243:
                return 2092;

            //92猫猫
            case 2244:
                return 2093;

            //93玄关
            case 2245:
                return 2094;

            case 2246:
                return 2095;

            case 2247:
            case 2248:
                return 2096;

            case 2249:
            case 2250:
                return 2097;

            case 2251:
            case 2252:
                return 2098;

            case 2253:
            case 2254:
                return 2099;

            case 2255:
            case 2256:
                return 2100;

            case 2257:
            case 2258:
                return 2101;

            case 2259:
            case 2260:
                return 2102;

            case 2261:
            case 2262:
                return 2103;

            case 2263:
            case 2264:
                return 2104;

            case 2265:
            case 2266:
                return 2105;

            case 2267:
            case 2268:
                return 2106;

            case 2269:
            case 2270:
                return 2107;

            case 2271:
            case 2272:
                return 2108;

            case 2273:
            case 2274:
                return 2109;

            case 2275:
            case 2276:
                return 2110;

            case 2277:
                return 2111;
        }


        // 0 lies outside 2000 to 2112, so PartsSkinName shows such a part with the name at entry
        // 0.
        return 0;
    }


    /// <summary>
    /// 获取部件皮肤的实名
    /// </summary>
    /// <param name="partsSkinBack"></param>
    /// <returns></returns>
    public string PartsSkinName(int partsSkinBack)
    {

        // A back value from 2000 to 2112 indexes partsSkinIDToName by its last three digits, so
        // 2045 reads entry 45. Anything else, including the 0 that PartsCheckSkinList returns for
        // an unknown part, reads entry 0.
        if (partsSkinBack >= 2000 && partsSkinBack < 2113)
        {

            // The table entry is an item text ID. GetTextByItems turns it into a string for the
            // current language and returns a single space when that language has no text for the
            // ID.
            return ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<DataHub>.Instance.partsSkinIDToName[partsSkinBack % 1000]);

        }






        //default
        return ManagerBase<TextManager>.Instance.GetTextByItems(ManagerBase<DataHub>.Instance.partsSkinIDToName[0]);
    }




    #endregion
}

/// <summary>
/// Extension forms of ToolManager's static helpers; an extension method needs a static class.
/// </summary>
public static class ToolManagerExtension
{
    /// <summary>
    /// An extension method can be called on a null string, and the null check in GetNumberInt still
    /// makes that call return 0.
    /// </summary>
    public static int GetNumberInt(this string str)
    {
        return ToolManager.GetNumberInt(str);
    }

    /// <summary>
    /// Forwards to the params int[] overload, so an empty array throws in the same way.
    /// </summary>
    public static int GetSingleRandomCount(this int[] lst)
    {
        return ToolManager.GetSingleRandomCount(lst);
    }

    public static int GetSingleRandomCount(this List<int> lst)
    {
        // Forwards to the List<int> overload, which draws by lst.Count and leaves the list
        // unchanged.
        return ToolManager.GetSingleRandomCount(lst);
    }
}
