using System;
using System.Globalization;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    // The game's logic strings, case and spaces aside: statements separated by ";", a statement "name=expression"
    // assigns, any other is an expression. Expressions: numbers, + - * / ( ), comparisons = <> < > <= >= (1 or 0), and
    //   NAME                  a temp variable (list 169: 0 name, 1 value), else the logic named NAME (list 168: 0 name,
    //                         1 logic), else 0
    //   regkey.KEY            regime variable KEY (list SE_Data 210) of regime REGID (the playing regime when unset)
    //   zonekey.KEY           the column headed KEY (row 0) of zone ZONEID in the zones (123)
    //   charstat.N            column N of character CHARID (196); targetcharstat.N the same of TARGETCHARID
    //   dth(n,s)              n dice of s sides
    //   chk(249,1,char,skill) 1d100 + the skill total of the character; che(249,1,char,skill) the skill total alone
    //   inv(value,pct)        Helper_GetInversePercentage(value, pct, 100); min(a,b), max(a,b)
    public partial class EventRelatedClass
    {
        private StringListClass logicList;
        private StringListClass logicTempList;
        private Random logicRandom;

        // The value of a logic expression (a condition is true when > 0). Every caller passes 0 as the fourth.
        // Dice roll with random, which is set to DrawMod.RandyNumber when null.
        public int CheckLogicStringStart(int logicListID, int tempVarListID, string logic, int unused, ref Random random)
        {
            LogicStart(logicListID, tempVarListID, ref random);
            int p = 0;
            return (int)Math.Round(LogicExpr(logic.Replace(" ", "").ToLower(), ref p));
        }

        // Runs the statements: their assignments change the temp variables and the game. The last two change nothing.
        public void ExecSetLogic(int logicListID, int tempVarListID, string logic, int unused1, string unused2)
        {
            Random random = null;
            LogicStart(logicListID, tempVarListID, ref random);
            LogicRun(logic, true);
        }

        // Runs the statements, changing only the temp variables; returns the changes to the game that the
        // other assignments would make (Id target, Weight value).
        public SimpleStringList ExecSetLogicWithReturnList(int logicListID, int tempVarListID, string logic, ref Random random)
        {
            LogicStart(logicListID, tempVarListID, ref random);
            return LogicRun(logic, false);
        }

        private void LogicStart(int logicListID, int tempVarListID, ref Random random)
        {
            if (random == null)
                random = DrawMod.RandyNumber;
            logicRandom = random;
            logicList = game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(logicListID)];
            logicTempList = game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(tempVarListID)];
        }

        private SimpleStringList LogicRun(string logic, bool apply)
        {
            SimpleStringList changes = new SimpleStringList();
            foreach (string statement in logic.Replace(" ", "").ToLower().Split(';'))
            {
                int p = 0;
                while (p < statement.Length && (char.IsLetterOrDigit(statement[p]) | statement[p] == '_' | statement[p] == '.'))
                    p++;
                if (p == 0 || p >= statement.Length || statement[p] != '=')
                {
                    p = 0;
                    LogicExpr(statement, ref p);
                    continue;
                }
                string target = statement.Substring(0, p);
                p++;
                int value = (int)Math.Round(LogicExpr(statement, ref p));
                int list, row, col;
                if (target.IndexOf('.') == -1)
                    logicTempList.SetData(0, target.ToUpper(), 1, value, true);
                else if (!apply)
                    changes.Add(target, value, 0, 0, 0, 0, 0, false, false);
                else if (LogicCell(target, true, out list, out row, out col))
                    game.Data.StringListObj[list].Data[row, col] = value.ToString();
            }
            return changes;
        }

        // The list, row and column of a dotted name; with add a missing regime variable gets its row.
        private bool LogicCell(string name, bool add, out int list, out int row, out int col)
        {
            string prefix = name.Substring(0, name.IndexOf('.'));
            string key = name.Substring(name.IndexOf('.') + 1);
            list = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID("SE_Data", prefix == "regkey" ? 210 : prefix == "zonekey" ? 123 : 196, 0, 0));
            StringListClass sl = game.Data.StringListObj[list];
            row = -1;
            col = -1;
            if (prefix == "regkey")
            {
                int regimeId = Num(logicTempList.GetData(0, "REGID", 1));
                if (regimeId < 1)
                    regimeId = game.Data.RegimeObj[game.Data.Turn].id;
                for (int i = 0; i <= sl.Length; i++)
                {
                    if (Num(sl.Data[i, 0]) == regimeId & sl.Data[i, 1].ToLower() == key)
                        row = i;
                }
                if (row == -1 & add)
                {
                    sl.AddRow(sl.Length);
                    row = sl.Length;
                    sl.Data[row, 0] = regimeId.ToString();
                    sl.Data[row, 1] = key;
                }
                col = 2;
            }
            else if (prefix == "zonekey")
            {
                row = sl.FindRow(0, logicTempList.GetData(0, "ZONEID", 1));
                for (int i = 0; i <= sl.Width; i++)
                {
                    if (sl.Data[0, i].ToLower() == key)
                        col = i;
                }
            }
            else if (prefix == "charstat" | prefix == "targetcharstat")
            {
                row = sl.FindRow(0, logicTempList.GetData(0, prefix == "charstat" ? "CHARID" : "TARGETCHARID", 1));
                col = Num(key);
            }
            return row > -1 & col > -1 & col <= sl.Width;
        }

        private double LogicExpr(string s, ref int p)
        {
            double a = LogicSum(s, ref p);
            foreach (string op in new string[] { "<>", "<=", ">=", "=", "<", ">" })
            {
                if (string.CompareOrdinal(s, p, op, 0, op.Length) == 0)
                {
                    p += op.Length;
                    double b = LogicSum(s, ref p);
                    bool result = op == "<>" ? a != b : op == "<=" ? a <= b : op == ">=" ? a >= b : op == "=" ? a == b : op == "<" ? a < b : a > b;
                    return result ? 1 : 0;
                }
            }
            return a;
        }

        private double LogicSum(string s, ref int p)
        {
            double v = LogicTerm(s, ref p);
            while (p < s.Length && (s[p] == '+' | s[p] == '-'))
            {
                char op = s[p++];
                double w = LogicTerm(s, ref p);
                v = op == '+' ? v + w : v - w;
            }
            return v;
        }

        private double LogicTerm(string s, ref int p)
        {
            double v = LogicAtom(s, ref p);
            while (p < s.Length && (s[p] == '*' | s[p] == '/'))
            {
                char op = s[p++];
                double w = LogicAtom(s, ref p);
                v = op == '*' ? v * w : w == 0 ? 0 : v / w;
            }
            return v;
        }

        private double LogicAtom(string s, ref int p)
        {
            if (p >= s.Length)
                return 0;
            if (s[p] == '-')
            {
                p++;
                return -LogicAtom(s, ref p);
            }
            if (s[p] == '(')
            {
                p++;
                double v = LogicExpr(s, ref p);
                p++;
                return v;
            }
            int start = p;
            while (p < s.Length && (char.IsLetterOrDigit(s[p]) | s[p] == '_' | s[p] == '.'))
                p++;
            string word = s.Substring(start, p - start);
            if (p < s.Length && s[p] == '(')
            {
                double[] a = new double[0];
                p++;
                while (p < s.Length && s[p] != ')')
                {
                    Array.Resize(ref a, a.Length + 1);
                    a[a.Length - 1] = LogicExpr(s, ref p);
                    if (p < s.Length && s[p] == ',')
                        p++;
                }
                p++;
                return LogicFunction(word, a);
            }
            double number;
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            int list, row, col;
            if (word.IndexOf('.') > -1)
                return LogicCell(word, false, out list, out row, out col) ? Conversion.Val(game.Data.StringListObj[list].Data[row, col]) : 0;
            row = logicTempList.FindRow(0, word);
            if (row > -1)
                return Conversion.Val(logicTempList.Data[row, 1]);
            row = logicList.FindRow(0, word);
            if (row > -1)
            {
                int q = 0;
                return LogicExpr(logicList.Data[row, 1].Replace(" ", "").ToLower(), ref q);
            }
            return 0;
        }

        private double LogicFunction(string name, double[] a)
        {
            if (name == "dth")
            {
                int sum = 0;
                for (int i = 1; i <= a[0]; i++)
                    sum += logicRandom.Next(1, (int)a[1] + 1);
                return sum;
            }
            if (name == "chk")
                return logicRandom.Next(1, 101) + Helper_SkillTotal((int)a[2], (int)a[3], false, false, false, false);
            if (name == "che")
                return Helper_SkillTotal((int)a[2], (int)a[3], false, false, false, false);
            if (name == "inv")
                return Helper_GetInversePercentage((int)Math.Round(a[0]), (int)Math.Round(a[1]), 100);
            if (name == "min")
                return Math.Min(a[0], a[1]);
            if (name == "max")
                return Math.Max(a[0], a[1]);
            return 0;
        }
    }
}
