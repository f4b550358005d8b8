using System;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    public enum DecisionType
    {
        National,
        Zone,
        Council,
        Department,
        Unit
    }

    // What the story decision screen (ExecHardcodedStory_BasicStory) asks of the game.
    // Characters (list SE_Data 196), columns: 0 id, 2 title, 3 given name, 4 family name, 5 regime id, 6 job, 7 what the
    // job concerns, 8 role (21 = the computer faction, see RepublicaClass), 9 talk code, 20 relation; skills stand in the
    // columns that the skill list (SE_Data 203: 0 id, 1 name, 2 column) names. Jobs: 5 leader of organisation (184),
    // 8 spokesperson of the regime, 9 commander of historical unit (ID), 10 governor of zone (123), 11 leader of regime (id).
    // Character variables (340: 0 character, 1 key, 2 value) hold, under a regime key (258), how much a character likes it.
    // Groups (200): 0 id, 1 leader, 2 regime id, 4 name, 5 relation.
    public partial class EventRelatedClass
    {
        // The story screen's random generator (the story seeds it).
        public Random localRA;
        // The temp variables as the last story screen left them.
        public StringListClass lastStoryTempVars;
        // The computer faction.
        public RepublicaClass republicaObj;

        private StringListClass GetSEDataList(int localId)
        {
            return game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(CheckStringlistID("SE_Data", localId, 0, 0))];
        }

        private static int Num(string text)
        {
            return (int)Math.Round(Conversion.Val(text));
        }

        // The scenario plays with politics (parties, council and the computer faction) while Data.GameSlot[5] > 0.
        public bool Helper_PolticsEnabled()
        {
            return game.Data.GameSlot[5] > 0;
        }

        // The global ID of event localId of library libName, -1 when there is none (every caller passes 0 for the last two).
        public int CheckGetEventByLib(string libName, int localId, int unused1, int unused2)
        {
            int lib = game.Data.FindLibrary(libName);
            for (int i = 0; i < game.Data.EventObj.Length; i++)
            {
                if (game.Data.EventObj[i].LibId == lib && game.Data.EventObj[i].LocalId == localId)
                    return game.Data.EventObj[i].ID;
            }
            return -1;
        }

        // The first character of regime regimeId with this job that concerns refId (any when refId < 1), -1 when none.
        // Every caller passes -1 for the last; the fourth is 0 or -1 and changes nothing.
        public int Helper_GetCharacterId(int regimeId, int job, int refId, int unused1, int unused2)
        {
            StringListClass chars = GetSEDataList(196);
            for (int row = 0; row <= chars.Length; row++)
            {
                if (Num(chars.Data[row, 5]) == regimeId & Num(chars.Data[row, 6]) == job & (refId < 1 | Num(chars.Data[row, 7]) == refId))
                    return Num(chars.Data[row, 0]);
            }
            return -1;
        }

        // The first commander of the historical unit with this ID, -1 when none.
        public int Helper_GetFirstCommander(int historicalId)
        {
            StringListClass chars = GetSEDataList(196);
            for (int row = 0; row <= chars.Length; row++)
            {
                if (Num(chars.Data[row, 6]) == 9 & Num(chars.Data[row, 7]) == historicalId)
                    return Num(chars.Data[row, 0]);
            }
            return -1;
        }

        // The title of the character's job, short enough to stand before a name; the flags change nothing a caller reads.
        public string Helper_GetCharacterJobTitle(int charId, bool unused1, bool unused2)
        {
            StringListClass chars = GetSEDataList(196);
            int job = Num(chars.GetData(0, charId, 6));
            int refId = Num(chars.GetData(0, charId, 7));
            if (job == 5)
                return "Head of the " + GetSEDataList(188).GetData(0, Num(GetSEDataList(184).GetData(0, refId, 1)), 1);
            if (job == 8)
                return "Spokesperson";
            if (job == 9)
                return "Commander";
            if (job == 10)
                return "Governor";
            if (job == 11)
                return GetSEDataList(143).GetData(0, refId, 10);
            return "Without office";
        }

        // "Title Given Family, job".
        private string Helper_CharacterCaption(int charId)
        {
            StringListClass chars = GetSEDataList(196);
            string title = chars.GetData(0, charId, 2);
            return (title.Length > 0 ? title + " " : "") + chars.GetData(0, charId, 3) + " " + chars.GetData(0, charId, 4) + ", " + Helper_GetCharacterJobTitle(charId, false, false);
        }

        // The talk code of the character when one of the options has it, else that of the first option; -1 when there are none.
        public int Helper_GetCharacterTalkCode(SimpleStringList options, int charId)
        {
            int code = Num(GetSEDataList(196).GetData(0, charId, 9));
            if (options.FindWeight(code) > -1)
                return code;
            if (options.Counter > -1)
                return options.Weight[0];
            return -1;
        }

        // What percentage pct of the distance from value up to max adds to value.
        public int Helper_GetInversePercentage(int value, int pct, int max)
        {
            return (int)Math.Round((max - value) * pct / 100d);
        }

        // The character's skill; writes how it is made up to EditObj.se1_skillRollTempText. Every caller passes false four times.
        public int Helper_SkillTotal(int charId, int skillId, bool unused1, bool unused2, bool unused3, bool unused4)
        {
            StringListClass skills = GetSEDataList(203);
            int col = Num(skills.GetData(0, skillId, 2));
            int total = 0;
            if (col > 0)
                total = Num(GetSEDataList(196).GetData(0, charId, col));
            game.EditObj.se1_skillRollTempText = skills.GetData(0, skillId, 1) + " skill " + total.ToString() + ". ";
            return total;
        }

        // The characters whose opinion counts in a decision (Id character, Weight relation, Data1 the group they lead):
        // the computer faction, the leaders of the regime's groups and, by the decision's target, the organisation
        // leaders (National), the governor of the zone (Zone), the leader of the organisation (Council, Department) or
        // the commander of the unit (Unit). Every caller passes true for the last.
        public SimpleList Helper_GetInvolvedChars(DecisionType target, int instanceId, bool unused)
        {
            SimpleList involved = new SimpleList();
            int regimeId = game.Data.RegimeObj[game.Data.Turn].id;
            StringListClass chars = GetSEDataList(196);
            for (int row = 0; row <= chars.Length; row++)
            {
                int job = Num(chars.Data[row, 6]);
                int refId = Num(chars.Data[row, 7]);
                bool concerned = target == DecisionType.National & job == 5 | target == DecisionType.Zone & job == 10 & refId == instanceId |
                    (target == DecisionType.Council | target == DecisionType.Department) & job == 5 & refId == instanceId |
                    target == DecisionType.Unit & job == 9 & refId == instanceId;
                if (Num(chars.Data[row, 5]) == regimeId & (Num(chars.Data[row, 8]) == 21 | concerned))
                    involved.Add(Num(chars.Data[row, 0]), Num(chars.Data[row, 20]), 0, 0, 0, 0, 0, true, false);
            }
            StringListClass groups = GetSEDataList(200);
            for (int row = 0; row <= groups.Length; row++)
            {
                if (Num(groups.Data[row, 2]) == regimeId)
                    involved.Add(Num(groups.Data[row, 1]), Num(groups.Data[row, 5]), Num(groups.Data[row, 0]), 0, 0, 0, 0, true, false);
            }
            return involved;
        }

        // How much each involved character's relation changes, in percent, by the effects (Id regime key, Weight percent):
        // the sum of each effect times how much the character likes its key, / 100. Id character, Weight change.
        // Every caller passes the story's intro text, which the change does not depend on.
        public SimpleList Helper_GetRawRelationalChangeOfDecision(ref SimpleList involved, ref SimpleStringList effects, string introText)
        {
            SimpleList changes = new SimpleList();
            StringListClass charVars = GetSEDataList(340);
            for (int j = 0; j <= involved.Counter; j++)
            {
                double change = 0;
                for (int k = 0; k <= effects.Counter; k++)
                    change += effects.Weight[k] * Conversion.Val(charVars.GetData2(0, involved.Id[j], 1, effects.Id[k], 2)) / 100;
                changes.Add(involved.Id[j], (int)Math.Round(change), 0, 0, 0, 0, 0, false, false);
            }
            return changes;
        }

        // The regime's value of each regime key (Id key, Weight value).
        public SimpleStringList Helper_Regime_Profile(int regimeNr)
        {
            SimpleStringList profile = new SimpleStringList();
            StringListClass keys = GetSEDataList(258);
            StringListClass vars = GetSEDataList(210);
            for (int row = 0; row <= keys.Length; row++)
                profile.Add(keys.Data[row, 0], Num(vars.GetData2(0, game.Data.RegimeObj[regimeNr].id, 1, keys.Data[row, 0], 2)), 0, 0, 0, 0, 0, false, false);
            return profile;
        }

        // Replaces each {logic} in the text by its value (see CheckLogicStringStart).
        public string Helper_Lookup(string text)
        {
            int start = text.IndexOf('{');
            while (start > -1)
            {
                int end = text.IndexOf('}', start);
                if (end == -1)
                    break;
                Random random = null;
                string value = CheckLogicStringStart(GetSEDataList(168).ID, GetSEDataList(169).ID, text.Substring(start + 1, end - start - 1), 0, ref random).ToString();
                text = text.Substring(0, start) + value + text.Substring(end + 1);
                start = text.IndexOf('{', start + value.Length);
            }
            return text;
        }

        // The character who presents a story about the thing refId of this kind (0 the nation, 1 an organisation,
        // 3 a zone, 4 and 14 a character, 5 a unit, 7 a trade), as the story screen pairs them; -1 when none.
        private int Helper_Presenter(int mode, int refId)
        {
            int regimeId = game.Data.RegimeObj[game.Data.Turn].id;
            int charId = refId;
            if (mode == 0)
                charId = Helper_GetCharacterId(regimeId, 8, 0, 0, -1);
            if (mode == 1 | mode == 7)
                charId = Helper_GetCharacterId(regimeId, 5, refId, 0, -1);
            if (mode == 3)
                charId = Helper_GetCharacterId(regimeId, 10, refId, 0, -1);
            if (mode == 5)
            {
                charId = Helper_GetFirstCommander(refId);
                if (charId == -1)
                    charId = Helper_GetCharacterId(regimeId, 8, 0, 0, -1);
            }
            return charId;
        }

        // Shows the presenter (portrait, with its caption as tooltip) and the intro beside it; returns the next free y.
        public int Helper_TextIntro(string introText, int mode, int refId, int screenIsNarrow)
        {
            int y = 30;
            int x = 0;
            int bottom = y;
            int charId = Helper_Presenter(mode, refId);
            if (charId > 0)
            {
                int regimeId = game.Data.RegimeObj[game.Data.Turn].id;
                bool own = Num(GetSEDataList(196).GetData(0, charId, 5)) == regimeId;
                int shade = own ? 255 : 155;
                IO_AddEventPic(0, y, 66, 90, 10000 + game.SE1_PORTRAITPAPER2, "", -1, shade, shade, shade, 255);
                Helper_AddPortraitUdsCode(charId, 3, y + 4, 57, 80, regimeId, 0, own ? "CHARID" : "", own ? charId : -1, CheckGetEventByLib("SE_Present", 531, 0, 0), false, Helper_CharacterCaption(charId), "", 0, 0);
                x = 80;
                bottom = y + 90;
            }
            y += IO_AddTextAndReturnHeight(introText, x, y, screenIsNarrow > 0 ? 420 : 500, IO_ColNr.Black, IO_FontNr.Regular);
            return Math.Max(bottom, y) + 10;
        }

        // The presenter's closing line, "" when there is no presenter.
        public string Helper_TextExtro(int mode, int refId)
        {
            int charId = Helper_Presenter(mode, refId);
            if (charId < 1)
                return "";
            return "Respectfully,\r\n" + Helper_CharacterCaption(charId);
        }

        // The portrait of the character as a button key = value (none when key is ""), with its tooltip and, when it is
        // not 0, the relation change at its foot. The constant arguments (0, false, "", 0) and the regime change nothing.
        public void Helper_AddPortraitUdsCode(int charId, int x, int y, int w, int h, int regimeId, int unused1, string key, int value, int background, bool unused2, string tooltip, string unused3, int relValue, int unused4)
        {
            IOElementClass element = IO_Add("PORTRAIT", x, y, w, h, tooltip, background > -1 ? "bg=" + background.ToString() : "");
            element.Key = key;
            element.Value = value;
            element.Pic = charId;
            if (relValue != 0)
                IO_AddText((relValue > 0 ? "+" : "") + relValue.ToString(), x + w - 24, y + h - 16, 24, relValue > 0 ? IO_ColNr.GreenDarker : IO_ColNr.RedDark, IO_FontNr.RegularBold, false, false, false, false);
        }
    }
}
