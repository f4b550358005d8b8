using System;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    public partial class EventRelatedClass
    {
        public void ExecHardcodedStory_BasicStory(int storyId, int instance1id, int instance2id)
        {
            string libName = "SE_Data";
            int rowId, rowWeight, rowData, rowData2, rowType, hideEffects;
            string adviceText;
            SimpleStringList adviceRows;
            int j = 0;
            bool choiceEnabled;
            int charId;
            SimpleList involvedChars;
            int compuCharId;
            DecisionType decisionTarget = default(DecisionType);
            bool[] choiceDone;
            int availableChoices;
            bool notAvailable;
            SimpleList choices, rollRowHeights;
            int[] choiceY;
            int adviceData;
            SimpleList relChanges;
            int listNr, leaderChoiceId, buttonBackground, presentPic;
            SimpleList excludedChars;
            bool hideLeaderAdvice;
            int[] extraPpCost;
            int groupId;
            SimpleStringList sameWeightOptions;
            int n, highestChoice, rowNr, found, dataReference, k;
            string costKey, questionText;
            int currentWeight, optionCounter;
            bool conditionOk;
            int mainCharId, pass;
            SimpleStringList effects;
            int costValue, sourceRegimeId;
            string stringTemp, rowText, charName = null, prompt, choiceText, labelText = null, costText, rollText, effectText;
            string firstName, lastName, titleText, givenName, familyName, jobText;
            int ioListId, regimeListId, skillListId, storyListId, introListId, choiceListId, choiceRollListId, choiceCostListId, choiceEffectListId, choiceLogicListId;
            int adviceListId, extraChoiceListId, regimeKeyListId, regimeVarListId, tradeListId, groupListId, storyHelpListId, storyExtraListId;
            int characterListId, characterVarListId, zoneListId, historicalUnitListId, unitListId, organisationListId, orgTypeListId, tempVarListId, logicListId;
            string introText, targetCharName;
            int bestChoiceId = 0, bestWeight = 0, regimeValue, effectWeight, effectValue = 0, picLib, picNr, picId;
            int relIncr, relDecr, charRelIncr, charRelDecr, targetRelIncr, targetRelDecr, repeatNr, hasRelChange;
            int targetRel, targetMajor, cultureId, culture, targetRegimeId, orgType, orgCategory, targetCharId, optionNr;
            int previousJobRound, previousJobType, previousJobSpecific, conditionValue, startPos, endPos, bonusEnd, bonusValue, skillTotal, changeScore;
            SimpleList rawChanges;
            int screenIsNarrow = 0;
            int overrideCharId = 0;
            SimpleStringList talkOptions;
            string workText, keyText, valueText;
            int portraitX, btn_y;
            bool politicsEnabled = false;
            int diplomacyListId;
            int involvedNr, leaderOrgId, targetRegimeNr, cultureListId, subCulture, regimeNr, historical, unitNr, orgCharId, jobType, jobSpecific, zoneId, leaderCharId;
            bool compuDisagrees;
            int leaderAdviceChoiceId, compuChoiceId, compuMaxCost, compuCost, avgDiff, diffSum;
            string diffText;
            int rollBonus, bonusRules;
            string bonusExplanation, sideEffectText;
            int ppCost;
            bool hasPpCost;
            SimpleList rollSkills;
            int fearDecr, fearIncr, popHapDecr, popHapIncr, popDecr, popIncr, rebelsDecr, rebelsIncr, morChange;
            int virtusDecr, virtusIncr, wordDecr, wordIncr, workerHapDecr, workerHapIncr;
            int rollRowNr, keyNr, keyCount;
            Random diffRandom;
            string keyLabel = null, keyPrefix, keyName = null;
            int skillNr;
            string[] logicParts;
            string effectKey;
            int targetRegimeNr2;
            SimpleStringList regimeProfile;
            string topKey;
            SimpleList compuChanges;
            int charRole, textX;
            bool lineBreak, wrapped;
            int rollHeight, lineX, compuLevel, maxWeight, minWeight, compuStat, supporters, supporterNr;
            Random leaderRandom;
            bool isBest;
            bool conditionOk2;
            int bestNr, bestScore;
            string bubbleText;
            int bubbleX, portraitCount, changeNr, charRegimeId, portraitBackground;
            string relText;
            int relValue, baseValue;
            SimpleStringList negativeLines;
            int talkCode;
            Random nullRandom;
            string subText, lowerLogic, numberText;
            int numberValue;

            if (Helper_PolticsEnabled())
            {
                politicsEnabled = true;
            }
            if (game.ScreenWidth <= 1340)
            {
                screenIsNarrow = 1;
            }
            ioListId = CheckStringlistID("SE_IO", 158, 0, 0);
            sourceRegimeId = game.Data.RegimeObj[game.Data.Turn].id;
            regimeListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 143, 0, 0));
            skillListId = game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID("SE_Data", 203, 0, 0));
            storyListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 191, 0, 0));
            introListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 260, 0, 0));
            choiceListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 261, 0, 0));
            choiceRollListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 264, 0, 0));
            choiceCostListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 262, 0, 0));
            choiceEffectListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 263, 0, 0));
            choiceLogicListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 264, 0, 0));
            adviceListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 265, 0, 0));
            extraChoiceListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 266, 0, 0));
            regimeKeyListId = DrawMod.TGame.HandyFunctionsObj.GetStringListByID(DrawMod.TGame.EventRelatedObj.CheckStringlistID(libName, 258, 0, 0));
            regimeVarListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 210, 0, 0));
            tradeListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID("SE_Trade", 550, 0, 0));
            groupListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 200, 0, 0));
            storyHelpListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 202, 0, 0));
            storyExtraListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 204, 0, 0));
            characterListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 196, 0, 0));
            characterVarListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 340, 0, 0));
            zoneListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 123, 0, 0));
            historicalUnitListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 148, 0, 0));
            unitListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 144, 0, 0));
            organisationListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 184, 0, 0));
            orgTypeListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 188, 0, 0));
            tempVarListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 169, 0, 0));
            logicListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 168, 0, 0));
            dataReference = (int)Math.Round(Conversion.Val(game.Data.StringListObj[storyListId].GetData(0, storyId, 3)));
            introText = game.Data.StringListObj[storyListId].GetData(0, storyId, 2);
            diplomacyListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 275, 0, 0));
            compuCharId = -1;
            questionText = game.Data.StringListObj[storyListId].GetData(0, storyId, 14);
            workText = game.Data.StringListObj[storyListId].GetData(0, storyId, 5);
            if (dataReference == 7)
            {
                game.Data.StringListObj[tempVarListId].SetData(0, "TRADEID", 1, instance1id, true);
            }
            if (workText.Length > 0)
            {
                nullRandom = null;
                overrideCharId = CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, workText, 0, ref nullRandom);
                if (game.Data.StringListObj[characterListId].FindRow(0, overrideCharId) < 0)
                {
                    overrideCharId = -1;
                }
            }
            game.EventRelatedObj.localRA = new Random(game.Data.Round * 10 + game.Data.Turn + storyId + instance1id + instance2id + game.Data.GameID);
            game.EventRelatedObj.localRA.Next(0, 100);
            btn_y = 30;
            charId = -1;
            notAvailable = false;

            if (dataReference == 2)
            {
                leaderOrgId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 30, 2, sourceRegimeId, 0)));
                targetRegimeNr = game.HandyFunctionsObj.GetRegimeByID(instance1id);
                if (targetRegimeNr > -1)
                {
                    game.Data.StringListObj[tempVarListId].SetData(0, "SOURCEREGIMEID", 1, sourceRegimeId, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETREGIMEID", 1, game.Data.RegimeObj[targetRegimeNr].id, true);
                    targetRel = game.Data.RegimeObj[game.Data.Turn].RegimeRel[targetRegimeNr];
                    targetMajor = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 1)));
                    if (targetRel == 0 & targetMajor == 2 & (int)Math.Round(Conversion.Val(game.Data.StringListObj[diplomacyListId].GetData3(0, sourceRegimeId, 1, game.Data.RegimeObj[targetRegimeNr].id, 2, "dipClear", 3))) < 1)
                    {
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETWAR", 1, 0, true);
                    }
                    else if (targetRel == 0)
                    {
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETWAR", 1, 1, true);
                    }
                    else
                    {
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETWAR", 1, 0, true);
                    }
                    if (game.Data.StringListObj[regimeListId].Width >= 13)
                    {
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETREGIMEAIID", 1, (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 13))), true);
                    }
                    targetMajor = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 1)));
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETMAJOR", 1, targetMajor, true);
                    cultureId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 2)));
                    cultureListId = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libName, 306, 0, 0));
                    culture = (int)Math.Round(Conversion.Val(game.Data.StringListObj[cultureListId].GetData(0, cultureId, 1)));
                    subCulture = 0;
                    if ((int)Math.Round(Conversion.Val(game.Data.Designer)) >= 199)
                    {
                        subCulture = (int)Math.Round(Conversion.Val(game.Data.StringListObj[cultureListId].GetData(0, cultureId, 6)));
                    }
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETCULTURE", 1, culture, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETSUBCULTURE", 1, subCulture, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETCULTUREID", 1, cultureId, true);
                    cultureId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeListId].GetData(0, sourceRegimeId, 2)));
                    culture = (int)Math.Round(Conversion.Val(game.Data.StringListObj[cultureListId].GetData(0, cultureId, 1)));
                    game.Data.StringListObj[tempVarListId].SetData(0, "CULTURE", 1, culture, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "CULTUREID", 1, cultureId, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETREGIMESLOT", 1, targetRegimeNr, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "SOURCEREGIMESLOT", 1, game.Data.Turn, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "SOURCEZONEID", 1, instance2id, true);
                    stringTemp = game.Data.StringListObj[zoneListId].GetData(0, instance2id, 7);
                    game.Data.StringListObj[tempVarListId].SetData(0, "SOURCEZONENAME", 1, stringTemp, true);
                    stringTemp = game.Data.RegimeObj[game.Data.Turn].Name;
                    game.Data.StringListObj[tempVarListId].SetData(0, "SOURCEREGIMENAME", 1, stringTemp, true);
                    stringTemp = game.Data.RegimeObj[targetRegimeNr].Name;
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETREGIMENAME", 1, stringTemp, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETNATIONNAME", 1, stringTemp, true);
                    leaderCharId = Helper_GetCharacterId(instance1id, 11, instance1id, 0, -1);
                    if (leaderCharId > 0)
                    {
                        stringTemp = game.Data.StringListObj[characterListId].GetData(0, leaderCharId, 4);
                        prompt = Helper_GetCharacterJobTitle(leaderCharId, false, false);
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETLEADER", 1, prompt, true);
                    }
                    else
                    {
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETLEADER", 1, "an unknown leader", true);
                    }
                    stringTemp = game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 8);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETNATION", 1, stringTemp, true);
                    stringTemp = game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 9);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETNATIONAL", 1, stringTemp, true);
                    stringTemp = game.Data.StringListObj[regimeListId].GetData(0, game.Data.RegimeObj[targetRegimeNr].id, 10);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETNATIONALLEADER", 1, stringTemp, true);
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETNATIONLEADER", 1, stringTemp, true);
                }
                else
                {
                    notAvailable = true;
                }
            }
            else
            {
                targetRegimeId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "TARGETREGIMEID", 1)));
                if (targetRegimeId > 0)
                {
                    regimeNr = game.HandyFunctionsObj.GetRegimeByID(targetRegimeId);
                    if (regimeNr > -1)
                    {
                        stringTemp = game.Data.RegimeObj[regimeNr].Name;
                        game.Data.StringListObj[tempVarListId].SetData(0, "TARGETREGIMENAME", 1, stringTemp, true);
                    }
                }
            }

            if (dataReference == 1)
            {
                orgType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData(0, instance1id, 1)));
                stringTemp = game.Data.StringListObj[orgTypeListId].GetData(0, orgType, 1);
                game.Data.StringListObj[tempVarListId].SetData(0, "ORGNAME", 1, stringTemp, true);
            }
            if (dataReference == 3)
            {
                stringTemp = game.Data.StringListObj[zoneListId].GetData(0, instance1id, 7);
                game.Data.StringListObj[tempVarListId].SetData(0, "ZONENAME", 1, stringTemp, true);
            }
            if (dataReference == 4 && instance1id > 0)
            {
                workText = game.EventRelatedObj.Helper_GetCharacterJobTitle(instance1id, false, false);
                keyText = game.Data.StringListObj[characterListId].GetData(0, instance1id, 4);
                workText = keyText;
                game.Data.StringListObj[tempVarListId].SetData(0, "CHARNAME", 1, workText, true);
            }
            if (dataReference == 5 | dataReference == 6)
            {
                game.Data.StringListObj[tempVarListId].SetData(0, "HISID", 1, instance1id, true);
                historical = game.HandyFunctionsObj.GetHistoricalUnitByID(instance1id);
                unitNr = game.HandyFunctionsObj.GetUnitByHistorical(historical);
                if (unitNr > -1)
                {
                    workText = game.Data.UnitObj[unitNr].Name;
                    game.Data.StringListObj[tempVarListId].SetData(0, "UNITNAME", 1, workText, true);
                }
            }
            stringTemp = game.Data.RegimeObj[game.Data.Turn].Name;
            game.Data.StringListObj[tempVarListId].SetData(0, "REGIMENAME", 1, stringTemp, true);
            for (rowNr = 0; rowNr <= game.Data.StringListObj[tempVarListId].Length; rowNr++)
            {
                keyText = game.Data.StringListObj[tempVarListId].Data[rowNr, 0];
                valueText = game.Data.StringListObj[tempVarListId].Data[rowNr, 1];
                if (Strings.InStr(introText, "<" + keyText + ">", CompareMethod.Binary) > 0)
                {
                    introText = introText.Replace("<" + keyText + ">", valueText);
                }
            }
            introText = Helper_Lookup(introText);

            if (overrideCharId < 1)
            {
                if (dataReference <= 0)
                {
                    charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                }
                if (dataReference == 1)
                {
                    charId = Helper_GetCharacterId(sourceRegimeId, 5, instance1id, 0, -1);
                }
                if (dataReference == 2)
                {
                    orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 30, 2, sourceRegimeId, 0)));
                    if (orgCharId < 1)
                    {
                        orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 32, 2, sourceRegimeId, 0)));
                    }
                    if (orgCharId > 0)
                    {
                        charId = Helper_GetCharacterId(sourceRegimeId, 5, orgCharId, -1, -1);
                    }
                    else if (charId < 1)
                    {
                        charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                    }
                }
                if (dataReference == 3)
                {
                    charId = Helper_GetCharacterId(sourceRegimeId, 10, instance1id, 0, -1);
                }
                if (dataReference == 4)
                {
                    charId = instance1id;
                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 26))) == game.Data.RegimeObj[game.Data.Turn].id)
                    {
                        notAvailable = true;
                    }
                    previousJobRound = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterVarListId].GetData2(0, charId, 1, "previousJobRound", 2)));
                    if (previousJobRound == game.Data.Round)
                    {
                        previousJobType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterVarListId].GetData2(0, charId, 1, "previousJobType", 2)));
                        previousJobSpecific = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterVarListId].GetData2(0, charId, 1, "previousJobSpecific", 2)));
                        jobType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 6)));
                        jobSpecific = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 7)));
                        if (!(jobType == previousJobType & jobSpecific == previousJobSpecific))
                        {
                            notAvailable = true;
                        }
                    }
                }
                if (dataReference == 5)
                {
                    historical = game.HandyFunctionsObj.GetHistoricalUnitByID(instance1id);
                    unitNr = game.HandyFunctionsObj.GetUnitByHistorical(historical);
                    charId = -1;
                    if (unitNr > -1)
                    {
                        charId = Helper_GetFirstCommander(instance1id);
                        if (charId == -1)
                        {
                            charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                        }
                        btn_y = Helper_TextIntro(introText, 5, instance1id, screenIsNarrow);
                    }
                    else
                    {
                        notAvailable = true;
                    }
                }
            }
            if (dataReference == 7)
            {
                game.Data.StringListObj[tempVarListId].SetData(0, "TRADEID", 1, instance1id, true);
                if (instance1id > 0)
                {
                    overrideCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tradeListId].GetData2(0, instance1id, 1, "leader", 2)));
                    if (game.Data.StringListObj[characterListId].FindRow(0, overrideCharId) == -1)
                    {
                        overrideCharId = -1;
                    }
                }
            }
            if (overrideCharId > 0)
            {
                charId = overrideCharId;
            }
            if (charId < 1)
            {
                charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
            }
            if (dataReference == 1)
            {
                game.Data.StringListObj[tempVarListId].SetData(0, "ORGID", 1, instance1id, true);
            }
            if (dataReference == 3)
            {
                game.Data.StringListObj[tempVarListId].SetData(0, "ZONEID", 1, instance1id, true);
            }
            game.Data.StringListObj[tempVarListId].SetData(0, "REGIMEID", 1, sourceRegimeId, true);
            game.Data.StringListObj[tempVarListId].SetData(0, "REGID", 1, sourceRegimeId, true);
            game.Data.StringListObj[tempVarListId].SetData(0, "ROUND", 1, game.Data.Round, true);
            game.Data.StringListObj[tempVarListId].SetData(0, "CHARID", 1, charId, true);
            if (charId > 0)
            {
                workText = game.EventRelatedObj.Helper_GetCharacterJobTitle(charId, true, false);
                keyText = game.Data.StringListObj[characterListId].GetData(0, charId, 4);
                workText = keyText;
                game.Data.StringListObj[tempVarListId].SetData(0, "CHARNAME", 1, workText, true);
                if (instance1id < 1 & dataReference == 4)
                {
                    instance1id = charId;
                }
            }
            talkOptions = new SimpleStringList();
            rollRowHeights = new SimpleList();
            for (rowNr = 0; rowNr <= game.Data.StringListObj[introListId].Length; rowNr++)
            {
                rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[introListId].Data[rowNr, 0]));
                if (rowId == storyId)
                {
                    prompt = game.Data.StringListObj[introListId].Data[rowNr, 2];
                    costText = game.Data.StringListObj[introListId].Data[rowNr, 5];
                    conditionOk = true;
                    if (prompt.Length > 1)
                    {
                        nullRandom = null;
                        if (CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, prompt, 0, ref nullRandom) < 1)
                        {
                            conditionOk = false;
                        }
                    }
                    if (conditionOk)
                    {
                        rowWeight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[introListId].Data[rowNr, 1]));
                        rowData = (int)Math.Round(Conversion.Val(game.Data.StringListObj[introListId].Data[rowNr, 3]));
                        labelText = game.Data.StringListObj[introListId].Data[rowNr, 4];
                        if (costText.Length > 0)
                        {
                            ExecSetLogic(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, costText, 0, "");
                        }
                        if (labelText.Length > 0 & rowData > 0 & rowWeight > 0)
                        {
                            talkOptions.Add(labelText, rowWeight, rowData, 0, 0, 0, 0, true, false);
                            if (Strings.InStr(labelText.ToLower(), "<TRADEID>".ToLower(), CompareMethod.Binary) > 0)
                            {
                                if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "TRADEID", 1))) < 1)
                                {
                                    notAvailable = true;
                                }
                            }
                        }
                    }
                }
            }
            currentWeight = -1;
            prompt = "";
            if (talkOptions.Counter > -1)
            {
                talkOptions.SortHighSpeed();
                sameWeightOptions = new SimpleStringList();
                while (talkOptions.Counter > -1)
                {
                    conditionOk = false;
                    if (currentWeight == -1 | currentWeight == talkOptions.Weight[0])
                    {
                        sameWeightOptions.Add(talkOptions.Id[0], talkOptions.Data1[0], 0, 0, 0, 0, 0, true, false);
                        currentWeight = talkOptions.Weight[0];
                        talkOptions.RemoveNr(0);
                        conditionOk = true;
                    }
                    if ((talkOptions.Counter == -1 | !conditionOk) & sameWeightOptions.Counter > -1)
                    {
                        talkCode = Helper_GetCharacterTalkCode(sameWeightOptions, charId);
                        currentWeight = -1;
                        if (talkCode > -1)
                        {
                            optionNr = sameWeightOptions.FindWeight(talkCode);
                            if (prompt.Length > 0)
                            {
                                prompt += " ";
                            }
                            prompt += sameWeightOptions.Id[optionNr];
                        }
                        sameWeightOptions = new SimpleStringList();
                    }
                }
            }
            targetCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "TARGETCHARID", 1)));
            targetCharName = "";
            if (targetCharId > 0)
            {
                workText = game.EventRelatedObj.Helper_GetCharacterJobTitle(targetCharId, false, false);
                keyText = game.Data.StringListObj[characterListId].GetData(0, targetCharId, 4);
                workText = workText + " " + keyText;
                targetCharName = keyText;
                game.Data.StringListObj[tempVarListId].SetData(0, "TARGETCHARNAME", 1, workText, true);
            }
            IO_AddClear();
            if (overrideCharId < 1)
            {
                if (dataReference <= 0)
                {
                    btn_y = Helper_TextIntro(introText, 0, -1, screenIsNarrow);
                    charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                }
                if (dataReference == 1)
                {
                    btn_y = Helper_TextIntro(introText, 1, instance1id, screenIsNarrow);
                    charId = Helper_GetCharacterId(sourceRegimeId, 5, instance1id, 0, -1);
                }
                if (dataReference == 2)
                {
                    charId = -1;
                    orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 30, 2, sourceRegimeId, 0)));
                    if (orgCharId < 1)
                    {
                        orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 32, 2, sourceRegimeId, 0)));
                    }
                    if (orgCharId > 0)
                    {
                        charId = Helper_GetCharacterId(sourceRegimeId, 5, orgCharId, -1, -1);
                        btn_y = Helper_TextIntro(introText, 1, orgCharId, screenIsNarrow);
                    }
                    else if (charId < 1)
                    {
                        btn_y = Helper_TextIntro(introText, 0, -1, screenIsNarrow);
                        charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                    }
                }
                if (dataReference == 3)
                {
                    btn_y = Helper_TextIntro(introText, 3, instance1id, screenIsNarrow);
                    charId = Helper_GetCharacterId(sourceRegimeId, 10, instance1id, 0, -1);
                }
                if (dataReference == 7)
                {
                    btn_y = Helper_TextIntro(introText, 7, instance1id, screenIsNarrow);
                    charId = Helper_GetCharacterId(sourceRegimeId, 5, instance1id, 0, -1);
                }
                if (dataReference == 4 && !notAvailable)
                {
                    btn_y = Helper_TextIntro(introText, 4, instance1id, screenIsNarrow);
                    charId = instance1id;
                }
                if (dataReference == 5)
                {
                    historical = game.HandyFunctionsObj.GetHistoricalUnitByID(instance1id);
                    unitNr = game.HandyFunctionsObj.GetUnitByHistorical(historical);
                    charId = -1;
                    if (unitNr > -1)
                    {
                        charId = Helper_GetFirstCommander(instance1id);
                        if (charId == -1)
                        {
                            charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
                        }
                        btn_y = Helper_TextIntro(introText, 5, instance1id, screenIsNarrow);
                    }
                    else
                    {
                        notAvailable = true;
                    }
                }
            }
            if (overrideCharId > 0)
            {
                if (dataReference == 7)
                {
                    btn_y = Helper_TextIntro(introText, 14, overrideCharId, screenIsNarrow);
                }
                else
                {
                    btn_y = Helper_TextIntro(introText, 4, overrideCharId, screenIsNarrow);
                }
                charId = overrideCharId;
            }
            if (charId < 1)
            {
                charId = Helper_GetCharacterId(sourceRegimeId, 8, 0, 0, -1);
            }
            mainCharId = charId;
            IO_AddHidden("STORYID", storyId);
            IO_AddHidden("CHARID", charId);
            IO_AddHidden("INSTANCEID", instance1id);
            IO_AddHidden("INSTANCE2ID", instance2id);
            if (dataReference != 3)
            {
                zoneId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "ZONEID", 1)));
                if (zoneId > 0)
                {
                    stringTemp = game.Data.StringListObj[zoneListId].GetData(0, zoneId, 7);
                    game.Data.StringListObj[tempVarListId].SetData(0, "ZONENAME", 1, stringTemp, true);
                }
            }
            for (rowNr = 0; rowNr <= game.Data.StringListObj[tempVarListId].Length; rowNr++)
            {
                keyText = game.Data.StringListObj[tempVarListId].Data[rowNr, 0];
                valueText = game.Data.StringListObj[tempVarListId].Data[rowNr, 1];
                if (Strings.InStr(prompt, "<" + keyText + ">", CompareMethod.Binary) > 0)
                {
                    prompt = prompt.Replace("<" + keyText + ">", valueText);
                }
                if (Strings.InStr(stringTemp, "<" + keyText + ">", CompareMethod.Binary) > 0)
                {
                    stringTemp = stringTemp.Replace("<" + keyText + ">", valueText);
                }
            }
            prompt = Helper_Lookup(prompt);
            prompt = Helper_Lookup(prompt);
            for (rowNr = 0; rowNr <= game.Data.StringListObj[tempVarListId].Length; rowNr++)
            {
                keyText = game.Data.StringListObj[tempVarListId].Data[rowNr, 0];
                valueText = game.Data.StringListObj[tempVarListId].Data[rowNr, 1];
                if (Strings.InStr(questionText, "<" + keyText + ">", CompareMethod.Binary) > 0)
                {
                    questionText = questionText.Replace("<" + keyText + ">", valueText);
                }
            }
            questionText = Helper_Lookup(questionText);

            if (notAvailable)
            {
                stringTemp = "This decision is no longer available.";
                btn_y += IO_AddTextAndReturnHeight(stringTemp, 0, btn_y + 50, 500, IO_ColNr.Black, IO_FontNr.Regular);
                return;
            }
            btn_y += 10;
            stringTemp = prompt;
            IO_AddTemporaryPic(-140, -100, 240, 240, "shadow/interface/stamp1.png", Color.FromArgb(78, 0, 0, 0), 15);
            IO_AddTemporaryPic(-100, -60, 160, 160, game.Data.RegimeObj[game.Data.Turn].SymbolSpriteName, Color.FromArgb(78, 0, 0, 0), 15);
            btn_y += IO_AddTextAndReturnHeight(stringTemp, 0, btn_y, 550, IO_ColNr.Black, IO_FontNr.Regular);
            btn_y += 15;
            btn_y += IO_AddTextAndReturnHeight(questionText, 0, btn_y, 550, IO_ColNr.Black, IO_FontNr.RegularBold);
            btn_y += 25;

            if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[storyListId].GetData(0, storyId, 15))) == 0 & game.Data.StringListObj[choiceListId].GetDataCount(1, storyId) == 0)
            {
                if (dataReference == 0)
                {
                    stringTemp = Helper_TextExtro(0, -1);
                }
                if (dataReference == 2)
                {
                    orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 30, 2, sourceRegimeId, 0)));
                    if (orgCharId < 1)
                    {
                        orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 32, 2, sourceRegimeId, 0)));
                    }
                    if (orgCharId > 0)
                    {
                        stringTemp = Helper_TextExtro(1, orgCharId);
                    }
                    else if (charId < 1)
                    {
                        stringTemp = Helper_TextExtro(0, -1);
                    }
                }
                if (dataReference == 1)
                {
                    stringTemp = Helper_TextExtro(1, instance1id);
                }
                if (dataReference == 3)
                {
                    stringTemp = Helper_TextExtro(3, instance1id);
                }
                if (stringTemp.Length > 0)
                {
                    IO_AddText(stringTemp, 0, btn_y, 800, IO_ColNr.Black, IO_FontNr.Regular, false, false, false, false);
                    return;
                }
            }
            else
            {
                if (dataReference == 0)
                {
                    decisionTarget = DecisionType.National;
                }
                if (dataReference == 2)
                {
                    decisionTarget = DecisionType.National;
                }
                if (dataReference == 3)
                {
                    decisionTarget = DecisionType.Zone;
                }
                if (dataReference == 1)
                {
                    orgType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData(0, instance1id, 1)));
                    orgCategory = (int)Math.Round(Conversion.Val(game.Data.StringListObj[orgTypeListId].GetData(0, orgType, 2)));
                    if (orgCategory == 1)
                    {
                        decisionTarget = DecisionType.Council;
                    }
                    if (orgCategory == 2)
                    {
                        decisionTarget = DecisionType.Department;
                    }
                }
                if (dataReference == 5)
                {
                    decisionTarget = DecisionType.Unit;
                }
                involvedChars = Helper_GetInvolvedChars(decisionTarget, instance1id, true);
                effects = new SimpleStringList();
                relChanges = new SimpleList();
                adviceRows = new SimpleStringList();
                choiceEnabled = true;
                buttonBackground = CheckGetEventByLib("SE_Present", 517, 0, 0);
                optionCounter = 0;
                presentPic = CheckGetEventByLib("SE_Present", 531, 0, 0);
                highestChoice = game.Data.StringListObj[choiceListId].GetHighestValue(0, false);
                if (highestChoice < 0)
                {
                    highestChoice = 0;
                }
                choiceY = new int[highestChoice + 1];
                choiceDone = new bool[highestChoice + 1];
                choices = new SimpleList();
                leaderChoiceId = -1;
                if (dataReference == 2)
                {
                    leaderCharId = Helper_GetCharacterId(instance1id, 11, instance1id, 0, -1);
                    if (leaderCharId > -1)
                    {
                        for (rowNr = 0; rowNr <= game.Data.StringListObj[adviceListId].Length; rowNr++)
                        {
                            rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 0]));
                            rowType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 4]));
                            if (rowType == 2)
                            {
                                if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].GetData(0, rowId, 1))) == storyId)
                                {
                                    leaderChoiceId = rowId;
                                    break;
                                }
                            }
                        }
                    }
                }
                excludedChars = new SimpleList();
                hideLeaderAdvice = false;
                extraPpCost = new int[game.Data.StringListObj[choiceListId].GetHighestValue(0, false) + 1 + 1];
                availableChoices = 0;
                for (rowNr = 0; rowNr <= game.Data.StringListObj[choiceListId].Length; rowNr++)
                {
                    rowWeight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 1]));
                    if (game.Data.StringListObj[choiceListId].Width >= 5)
                    {
                        hideEffects = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 5]));
                    }
                    else
                    {
                        hideEffects = 0;
                    }
                    if (rowWeight == storyId)
                    {
                        rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 0]));
                        prompt = game.Data.StringListObj[choiceListId].Data[rowNr, 2];
                        conditionOk = true;
                        if (prompt.Length > 1)
                        {
                            nullRandom = null;
                            if (CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, prompt, 0, ref nullRandom) < 1)
                            {
                                conditionOk = false;
                            }
                        }
                        if (conditionOk)
                        {
                            availableChoices++;
                        }
                    }
                }
                if (targetCharName.Length > 1)
                {
                    game.Data.StringListObj[tempVarListId].SetData(0, "TARGETCHARNAME", 1, targetCharName, true);
                }
                pass = 1;
                do
                {
                    optionCounter = 0;
                    choiceEnabled = true;
                    charId = mainCharId;
                    relChanges = new SimpleList();
                    choices = new SimpleList();
                    for (rowNr = 0; rowNr <= game.Data.StringListObj[choiceListId].Length; rowNr++)
                    {
                        rowWeight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 1]));
                        if (game.Data.StringListObj[choiceListId].Width >= 5)
                        {
                            hideEffects = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 5]));
                        }
                        else
                        {
                            hideEffects = 0;
                        }
                        if (rowWeight == storyId)
                        {
                            choiceEnabled = true;
                            rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].Data[rowNr, 0]));
                            choices.Add(rowId, 1, 0, 0, 0, 0, 0, true, false);
                            prompt = game.Data.StringListObj[choiceListId].Data[rowNr, 2];
                            conditionOk = true;
                            if (prompt.Length > 1)
                            {
                                nullRandom = null;
                                if (CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, prompt, 0, ref nullRandom) < 1)
                                {
                                    conditionOk = false;
                                }
                            }
                            if (conditionOk)
                            {
                                choiceText = game.Data.StringListObj[choiceListId].Data[rowNr, 3];
                                costText = "";
                                hasPpCost = false;
                                ppCost = 0;
                                for (k = 0; k <= game.Data.StringListObj[choiceCostListId].Length; k++)
                                {
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceCostListId].Data[k, 0])) == rowId)
                                    {
                                        costKey = game.Data.StringListObj[choiceCostListId].Data[k, 2];
                                        rowText = game.Data.StringListObj[choiceCostListId].Data[k, 3];
                                        costValue = (int)Math.Round(Conversion.Val(rowText));
                                        if (Operators.CompareString(costValue.ToString(), rowText, false) != 0)
                                        {
                                            nullRandom = null;
                                            costValue = CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, rowText, 0, ref nullRandom);
                                        }
                                        if (Operators.CompareString(costKey, "PP", false) == 0)
                                        {
                                            hasPpCost = true;
                                            if (costValue < 1)
                                            {
                                                costValue = 1;
                                            }
                                            if (game.Data.RegimeObj[game.Data.Turn].ResPts < costValue)
                                            {
                                                choiceEnabled = false;
                                            }
                                            if (politicsEnabled)
                                            {
                                                if (game.Data.RegimeObj[game.Data.Turn].ResPts < extraPpCost[rowId] + costValue)
                                                {
                                                    choiceEnabled = false;
                                                }
                                            }
                                        }
                                        else if (costKey.Length > 0 && (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, costKey, 2))) < costValue)
                                        {
                                            choiceEnabled = false;
                                        }
                                        if (costKey.Length > 0)
                                        {
                                            if (Operators.CompareString(costKey, "PP", false) == 0 & politicsEnabled)
                                            {
                                                ppCost = costValue;
                                            }
                                            else
                                            {
                                                if (costText.Length > 1)
                                                {
                                                    costText += ", ";
                                                }
                                                costText = costText + costValue.ToString() + " " + costKey;
                                            }
                                        }
                                    }
                                }
                                if (!hasPpCost)
                                {
                                    if (politicsEnabled)
                                    {
                                        if (extraPpCost[rowId] > 0)
                                        {
                                            ppCost = 1;
                                            if (game.Data.RegimeObj[game.Data.Turn].ResPts < extraPpCost[rowId] + 1)
                                            {
                                                choiceEnabled = false;
                                            }
                                        }
                                        else
                                        {
                                            ppCost = 1;
                                            if (game.Data.RegimeObj[game.Data.Turn].ResPts < 1)
                                            {
                                                choiceEnabled = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (costText.Length > 1)
                                        {
                                            costText += ", ";
                                        }
                                        if (game.Data.RegimeObj[game.Data.Turn].ResPts < 1)
                                        {
                                            choiceEnabled = false;
                                        }
                                        costText += "1 PP";
                                    }
                                }
                                avgDiff = 0;
                                rollBonus = 0;
                                bonusRules = 0;
                                bonusExplanation = "";
                                diffSum = 0;
                                diffText = "";
                                sideEffectText = "";
                                rollSkills = new SimpleList();
                                game.Data.StringListObj[tempVarListId].SetData(0, "DIFF", 1, 0, false);
                                for (rollRowNr = 0; rollRowNr <= game.Data.StringListObj[choiceRollListId].Length; rollRowNr++)
                                {
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceRollListId].Data[rollRowNr, 0])) == rowId)
                                    {
                                        keyText = game.Data.StringListObj[choiceRollListId].Data[rollRowNr, 2];
                                        valueText = game.Data.StringListObj[choiceRollListId].Data[rollRowNr, 3];
                                        if (valueText.Length > 1)
                                        {
                                            if (Strings.InStr(valueText, "DIFF=", CompareMethod.Binary) > 0)
                                            {
                                                diffRandom = new Random(game.Data.Round * 100);
                                                conditionValue = 1;
                                                if (keyText.Length > 1)
                                                {
                                                    conditionValue = game.EventRelatedObj.CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, keyText, 0, ref diffRandom);
                                                }
                                                if (conditionValue > 0)
                                                {
                                                    if (Strings.InStr(valueText, "dth", CompareMethod.Binary) > 0)
                                                    {
                                                        diffSum = 0;
                                                        if (Strings.InStr(valueText, "KEY.", CompareMethod.Binary) > 0)
                                                        {
                                                            diffText = "Complex calculation";
                                                            repeatNr = 1;
                                                            do
                                                            {
                                                                game.EventRelatedObj.ExecSetLogicWithReturnList(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, valueText, ref diffRandom);
                                                                diffSum += (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "DIFF", 1)));
                                                                repeatNr++;
                                                            } while (repeatNr <= 5);
                                                            diffSum *= 20;
                                                        }
                                                        else
                                                        {
                                                            repeatNr = 1;
                                                            do
                                                            {
                                                                game.EventRelatedObj.ExecSetLogicWithReturnList(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, valueText, ref diffRandom);
                                                                diffSum += (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "DIFF", 1)));
                                                                repeatNr++;
                                                            } while (repeatNr <= 100);
                                                            diffText = valueText;
                                                            diffText = diffText.Replace("DIFF=", "");
                                                            diffText = diffText.Replace("dth(", "");
                                                            diffText = diffText.Replace(")", "");
                                                            diffText = diffText.Replace(",", "d");
                                                            diffText = diffText.Replace(";", "");
                                                            diffText = Strings.Trim(diffText);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        game.EventRelatedObj.ExecSetLogicWithReturnList(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, valueText, ref diffRandom);
                                                        diffSum = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "DIFF", 1))) * 100;
                                                    }
                                                }
                                            }
                                            lowerLogic = valueText.ToLower();
                                            lowerLogic = lowerLogic.Replace(" ", "");
                                            if (Strings.InStr(lowerLogic, "che(249,1,charid", CompareMethod.Binary) > 0)
                                            {
                                                startPos = Strings.InStr(lowerLogic, "che(249,1,charid", CompareMethod.Binary);
                                                startPos = Strings.InStr(startPos, lowerLogic, "charid", CompareMethod.Binary);
                                                startPos = Strings.InStr(startPos, lowerLogic, ",", CompareMethod.Binary);
                                                endPos = Strings.InStr(startPos, lowerLogic, ")", CompareMethod.Binary);
                                                subText = Strings.Mid(lowerLogic, startPos + 1, endPos - startPos - 1);
                                                rollSkills.AddWeight((int)Math.Round(Conversion.Val(subText)), 1, 1, 0, 0, 0, 0, true, false, false);
                                            }
                                            if (Strings.InStr(lowerLogic, "roll=chk(249,1,charid", CompareMethod.Binary) > 0)
                                            {
                                                startPos = Strings.InStr(lowerLogic, "roll=chk(249,1,charid", CompareMethod.Binary);
                                                startPos = Strings.InStr(startPos, lowerLogic, "charid", CompareMethod.Binary);
                                                startPos = Strings.InStr(startPos, lowerLogic, ",", CompareMethod.Binary);
                                                endPos = Strings.InStr(startPos, lowerLogic, ")", CompareMethod.Binary);
                                                subText = Strings.Mid(lowerLogic, startPos + 1, endPos - startPos - 1);
                                                rollSkills.AddWeight((int)Math.Round(Conversion.Val(subText)), 1, 1, 0, 0, 0, 0, true, false, false);
                                                if (Operators.CompareString(Strings.Mid(lowerLogic, endPos, 2), ")+", false) == 0)
                                                {
                                                    bonusEnd = Strings.InStr(endPos + 2, lowerLogic, ";", CompareMethod.Binary);
                                                    if (bonusEnd > 0)
                                                    {
                                                        subText = Strings.Mid(lowerLogic, endPos + 2, bonusEnd - (endPos + 2));
                                                        bonusValue = (int)Math.Round(Conversion.Val(subText));
                                                        if (Operators.CompareString(bonusValue.ToString(), subText, false) == 0)
                                                        {
                                                            bonusRules++;
                                                            rollBonus += bonusValue;
                                                            bonusExplanation = "*=You'll get +" + bonusValue.ToString() + " on top of your roll.";
                                                            if (bonusRules > 1)
                                                            {
                                                                bonusExplanation = bonusExplanation + " (from " + bonusRules.ToString() + " different rules)";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            bonusValue = 1;
                                                            bonusRules++;
                                                            rollBonus += bonusValue;
                                                            bonusExplanation = "*=You'll get ? on top of your roll.";
                                                            if (bonusRules > 1)
                                                            {
                                                                bonusExplanation = bonusExplanation + " (from " + bonusRules.ToString() + " different rules)";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            keyCount = 1;
                                            if (game.EventRelatedObj.Helper_PolticsEnabled())
                                            {
                                                keyCount = 2;
                                            }
                                            for (keyNr = 0; keyNr <= keyCount; keyNr++)
                                            {
                                                keyPrefix = "zonekey";
                                                if (keyNr == 0)
                                                {
                                                    keyName = "unrest";
                                                    keyLabel = "Unrest";
                                                }
                                                if (keyNr == 1)
                                                {
                                                    keyName = "danger";
                                                    keyLabel = "Danger";
                                                }
                                                if (keyNr == 2)
                                                {
                                                    keyName = "morality";
                                                    keyLabel = "Morality";
                                                    keyPrefix = "regkey";
                                                }
                                                if (Strings.InStr(lowerLogic.ToLower(), "." + keyName, CompareMethod.Binary) > 0)
                                                {
                                                    subText = Strings.Trim(lowerLogic).ToLower();
                                                    if (Strings.InStr(subText, "+inv(" + keyPrefix + "." + keyName + ",", CompareMethod.Binary) > 0)
                                                    {
                                                        startPos = Strings.InStr(subText, "+inv(" + keyPrefix + "." + keyName + ",", CompareMethod.Binary);
                                                        startPos = Strings.InStr(startPos, subText, ",", CompareMethod.Binary);
                                                        endPos = Strings.InStr(startPos, subText, ")", CompareMethod.Binary);
                                                        numberText = Strings.Mid(subText, startPos + 1, endPos - startPos - 1);
                                                        if (keyText.Length > 1)
                                                        {
                                                            numberValue = (int)Math.Round(Conversion.Val(numberText));
                                                            if (Operators.CompareString(numberValue.ToString(), numberText, false) == 0)
                                                            {
                                                                if (sideEffectText.Length > 0)
                                                                {
                                                                    sideEffectText += ", ";
                                                                }
                                                                sideEffectText = sideEffectText + keyLabel + "+" + numberText + " possible";
                                                            }
                                                            else if (Strings.InStr(sideEffectText, keyLabel + "+?", CompareMethod.Binary) < 1)
                                                            {
                                                                if (sideEffectText.Length > 0)
                                                                {
                                                                    sideEffectText += ", ";
                                                                }
                                                                sideEffectText = sideEffectText + keyLabel + "+? possible";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            numberValue = (int)Math.Round(Conversion.Val(numberText));
                                                            if (Operators.CompareString(numberValue.ToString(), numberText, false) == 0)
                                                            {
                                                                if (sideEffectText.Length > 0)
                                                                {
                                                                    sideEffectText += ", ";
                                                                }
                                                                sideEffectText = sideEffectText + keyLabel + "+" + numberText;
                                                            }
                                                            else if (Strings.InStr(sideEffectText, keyLabel + "+?", CompareMethod.Binary) < 1)
                                                            {
                                                                if (sideEffectText.Length > 0)
                                                                {
                                                                    sideEffectText += ", ";
                                                                }
                                                                sideEffectText = sideEffectText + keyLabel + "+?";
                                                            }
                                                        }
                                                    }
                                                    else if (Strings.InStr(subText, keyPrefix + "." + keyName + "+", CompareMethod.Binary) > 0)
                                                    {
                                                        startPos = Strings.InStr(subText, keyPrefix + "." + keyName + "+", CompareMethod.Binary);
                                                        startPos = Strings.InStr(startPos, subText, "+", CompareMethod.Binary);
                                                        endPos = Strings.InStr(startPos, subText, ";", CompareMethod.Binary);
                                                        numberText = Strings.Mid(subText, startPos + 1, endPos - startPos - 1);
                                                        numberValue = (int)Math.Round(Conversion.Val(numberText));
                                                        if (Operators.CompareString(numberValue.ToString(), numberText, false) == 0)
                                                        {
                                                            if (sideEffectText.Length > 0)
                                                            {
                                                                sideEffectText += ", ";
                                                            }
                                                            sideEffectText = sideEffectText + keyLabel + "+" + numberText;
                                                        }
                                                        else if (Strings.InStr(sideEffectText, keyLabel + "+?", CompareMethod.Binary) < 1)
                                                        {
                                                            if (sideEffectText.Length > 0)
                                                            {
                                                                sideEffectText += ", ";
                                                            }
                                                            sideEffectText = sideEffectText + keyLabel + "+?";
                                                        }
                                                    }
                                                    else if (Strings.InStr(subText, keyPrefix + "." + keyName + "-", CompareMethod.Binary) > 0)
                                                    {
                                                        startPos = Strings.InStr(subText, keyPrefix + "." + keyName + "-", CompareMethod.Binary);
                                                        startPos = Strings.InStr(startPos, subText, "-", CompareMethod.Binary);
                                                        endPos = Strings.InStr(startPos, subText, ";", CompareMethod.Binary);
                                                        numberText = Strings.Mid(subText, startPos + 1, endPos - startPos - 1);
                                                        numberValue = (int)Math.Round(Conversion.Val(numberText));
                                                        if (Operators.CompareString(numberValue.ToString(), numberText, false) == 0)
                                                        {
                                                            if (sideEffectText.Length > 0)
                                                            {
                                                                sideEffectText += ", ";
                                                            }
                                                            sideEffectText = sideEffectText + keyLabel + "-" + numberText;
                                                        }
                                                        else if (Strings.InStr(sideEffectText, keyLabel + "-?", CompareMethod.Binary) < 1)
                                                        {
                                                            if (sideEffectText.Length > 0)
                                                            {
                                                                sideEffectText += ", ";
                                                            }
                                                            sideEffectText = sideEffectText + keyLabel + "-?";
                                                        }
                                                    }
                                                }
                                            }
                                            if (Strings.InStr(Strings.Trim(lowerLogic), "roll=roll+temp)", CompareMethod.Binary) > 0)
                                            {
                                                bonusValue = 1;
                                                bonusRules++;
                                                rollBonus += bonusValue;
                                                bonusExplanation = "*=You'll get ? on top of your roll.";
                                                if (bonusRules > 1)
                                                {
                                                    bonusExplanation = bonusExplanation + " (from " + bonusRules.ToString() + " different rules)";
                                                }
                                            }
                                            else if (Strings.InStr(lowerLogic, "roll=roll+", CompareMethod.Binary) > 0)
                                            {
                                                conditionValue = 1;
                                                if (keyText.Length > 1)
                                                {
                                                    nullRandom = null;
                                                    conditionValue = game.EventRelatedObj.CheckLogicStringStart(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, keyText, 0, ref nullRandom);
                                                }
                                                if (conditionValue > 0)
                                                {
                                                    game.Data.StringListObj[tempVarListId].SetData(0, "ROLL", 1, 0, false);
                                                    game.Data.StringListObj[tempVarListId].SetData(0, "TEMP6", 1, 0, false);
                                                    nullRandom = null;
                                                    game.EventRelatedObj.ExecSetLogicWithReturnList(game.Data.StringListObj[logicListId].ID, game.Data.StringListObj[tempVarListId].ID, valueText, ref nullRandom);
                                                    bonusValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "ROLL", 1)));
                                                    if (bonusValue > 0)
                                                    {
                                                        bonusRules++;
                                                        rollBonus += bonusValue;
                                                        bonusExplanation = "*=You'll get " + rollBonus.ToString() + " on top of your roll.";
                                                        if (bonusRules > 1)
                                                        {
                                                            bonusExplanation = bonusExplanation + " (from " + bonusRules.ToString() + " different rules)";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (sideEffectText.Length > 0)
                                {
                                    if (costText.Length > 0)
                                    {
                                        costText += ", ";
                                    }
                                    costText += sideEffectText;
                                }
                                rollText = "";
                                avgDiff = (int)Math.Round(diffSum / 100d);
                                for (skillNr = 0; skillNr <= rollSkills.Counter; skillNr++)
                                {
                                    workText = game.Data.StringListObj[skillListId].GetData(0, rollSkills.Id[skillNr], 1);
                                    skillTotal = game.EventRelatedObj.Helper_SkillTotal(charId, rollSkills.Id[skillNr], false, false, false, false);
                                    skillTotal += rollBonus;
                                    keyText = "";
                                    if (skillTotal > 0)
                                    {
                                        keyText = workText + " Roll 1d100 +" + skillTotal.ToString();
                                    }
                                    else if (skillTotal == 0)
                                    {
                                        keyText = workText + " Roll 1d100";
                                    }
                                    else
                                    {
                                        keyText = workText + " Roll 1d100 " + skillTotal.ToString();
                                    }
                                    if (charId > 0)
                                    {
                                        if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 6))) == 8)
                                        {
                                            keyText += " -25";
                                        }
                                    }
                                    if (rollBonus > 0)
                                    {
                                        keyText += "*";
                                    }
                                    if (game.EditObj.se1_skillRollTempText.Length > 1)
                                    {
                                        bonusExplanation = game.EditObj.se1_skillRollTempText + bonusExplanation;
                                    }
                                    if (keyText.Length > 1)
                                    {
                                        keyText = "<<" + keyText + ";Probable calculation of " + keyText + ";" + bonusExplanation + ">>";
                                    }
                                    if (keyText.Length > 0)
                                    {
                                        if (rollText.Length > 1)
                                        {
                                            rollText += ", ";
                                        }
                                        if (avgDiff > 0)
                                        {
                                            if (diffText.Length > 0)
                                            {
                                                rollText = rollText + keyText + " vs. Diff=" + diffText + " (avg " + avgDiff.ToString() + ")";
                                            }
                                            else
                                            {
                                                rollText = rollText + keyText + " vs. Diff=" + avgDiff.ToString();
                                            }
                                        }
                                        else
                                        {
                                            rollText += keyText;
                                        }
                                        skillNr = 999;
                                    }
                                }
                                relIncr = 0;
                                relDecr = 0;
                                charRelIncr = 0;
                                charRelDecr = 0;
                                targetRelIncr = 0;
                                targetRelDecr = 0;
                                virtusIncr = 0;
                                virtusDecr = 0;
                                popHapIncr = 0;
                                popHapDecr = 0;
                                workerHapIncr = 0;
                                workerHapDecr = 0;
                                fearIncr = 0;
                                fearDecr = 0;
                                popIncr = 0;
                                popDecr = 0;
                                rebelsIncr = 0;
                                rebelsDecr = 0;
                                morChange = 0;
                                wordIncr = 0;
                                wordDecr = 0;
                                for (k = 0; k <= game.Data.StringListObj[choiceLogicListId].Length; k++)
                                {
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceLogicListId].Data[k, 0])) == rowId)
                                    {
                                        rowText = Strings.Trim(Strings.LCase(game.Data.StringListObj[choiceLogicListId].Data[k, 3]));
                                        rowText = rowText.Replace(" ", "");
                                        if (rowText.Length > 1)
                                        {
                                            charName = game.Data.StringListObj[tempVarListId].GetData(0, "CHARNAME", 1);
                                            if (Strings.InStr(rowText, "regkey.relation+", CompareMethod.Binary) > 0)
                                            {
                                                relIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "regkey.relation-", CompareMethod.Binary) > 0)
                                            {
                                                relDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "regkey.virtus+", CompareMethod.Binary) > 0)
                                            {
                                                virtusIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "regkey.virtus-", CompareMethod.Binary) > 0)
                                            {
                                                virtusDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "regkey.word+", CompareMethod.Binary) > 0)
                                            {
                                                wordIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "regkey.word-", CompareMethod.Binary) > 0)
                                            {
                                                wordDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.pophapiness=zonekey.pophapiness*", CompareMethod.Binary) > 0)
                                            {
                                                popHapDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.pophapiness=zonekey.pophapiness-", CompareMethod.Binary) > 0)
                                            {
                                                popHapDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.pophapiness=zonekey.pophapiness+", CompareMethod.Binary) > 0)
                                            {
                                                popHapIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.workerhapiness=zonekey.workerhapiness*", CompareMethod.Binary) > 0)
                                            {
                                                workerHapDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.workerhapiness=zonekey.workerhapiness-", CompareMethod.Binary) > 0)
                                            {
                                                workerHapDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.workerhapiness=zonekey.workerhapiness+", CompareMethod.Binary) > 0)
                                            {
                                                workerHapIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.fear=zonekey.fear+", CompareMethod.Binary) > 0)
                                            {
                                                fearIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.fear=zonekey.fear-", CompareMethod.Binary) > 0)
                                            {
                                                fearDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.pop=zonekey.pop+", CompareMethod.Binary) > 0)
                                            {
                                                popIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.pop=zonekey.pop-", CompareMethod.Binary) > 0)
                                            {
                                                popDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.rebelmanpower=zonekey.rebelmanpower+", CompareMethod.Binary) > 0)
                                            {
                                                rebelsIncr = 1;
                                            }
                                            if (Strings.InStr(rowText, "zonekey.rebelmanpower=zonekey.rebelmanpower-", CompareMethod.Binary) > 0)
                                            {
                                                rebelsDecr = 1;
                                            }
                                            if (Strings.InStr(rowText, "exe(346,58,", CompareMethod.Binary) > 0)
                                            {
                                                morChange = 1;
                                            }
                                            logicParts = rowText.Split(';');
                                            for (n = 0; n <= logicParts.GetUpperBound(0); n++)
                                            {
                                                if (Strings.InStr(rowText, "charrel+", CompareMethod.Binary) > 0)
                                                {
                                                    charRelIncr = 1;
                                                }
                                                if (Strings.InStr(rowText, "charstat.20=min", CompareMethod.Binary) > 0 & Strings.InStr(rowText, "targetcharstat", CompareMethod.Binary) < 1)
                                                {
                                                    charRelIncr = 1;
                                                }
                                                if (Strings.InStr(rowText, "charstat.20=max", CompareMethod.Binary) > 0 & Strings.InStr(rowText, "targetcharstat", CompareMethod.Binary) < 1)
                                                {
                                                    charRelDecr = 1;
                                                }
                                                if (Strings.InStr(rowText, "charrel", CompareMethod.Binary) > 0 & Strings.InStr(rowText, "*", CompareMethod.Binary) > 0 & Strings.InStr(rowText, "/", CompareMethod.Binary) > 0)
                                                {
                                                    charRelDecr = 1;
                                                }
                                                if (Strings.InStr(rowText, "targetcharstat.20=min", CompareMethod.Binary) > 0)
                                                {
                                                    targetRelIncr = 1;
                                                }
                                                if (Strings.InStr(rowText, "targetcharstat.20*", CompareMethod.Binary) > 0 & Strings.InStr(rowText, "targetcharstat.20=min", CompareMethod.Binary) < 1)
                                                {
                                                    targetRelDecr = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (relIncr == 1 | relDecr == 1 | charRelIncr == 1 | charRelDecr == 1)
                                {
                                    excludedChars.Add((int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "CHARID", 1))), 1, 0, 0, 0, 0, 0, true, false);
                                }
                                if (targetRelIncr == 1 | targetRelDecr == 1)
                                {
                                    excludedChars.Add((int)Math.Round(Conversion.Val(game.Data.StringListObj[tempVarListId].GetData(0, "TARGETCHARID", 1))), 1, 0, 0, 0, 0, 0, true, false);
                                }
                                if (relIncr == 1 & relDecr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Rel Incr";
                                }
                                else if (relDecr == 1 & relIncr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Rel Decr";
                                }
                                else if (relIncr == 1 & relDecr == 1)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Rel Change";
                                }
                                if (charRelIncr == 1 & charRelDecr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText = costText + charName + " Rel Incr";
                                }
                                else if (charRelDecr == 1 & charRelIncr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText = costText + charName + " Rel Decr";
                                }
                                else if (charRelIncr == 1 & charRelDecr == 1)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Rel Change";
                                }
                                if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                {
                                    costText += "\r\n";
                                }
                                if (targetRelIncr == 1 & targetRelDecr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText = costText + targetCharName + " rel Incr";
                                }
                                else if (targetRelDecr == 1 & targetRelIncr == 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText = costText + targetCharName + " rel Decr";
                                }
                                else if (targetRelIncr == 1 & targetRelDecr == 1)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Rel Change";
                                }
                                if (virtusIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Virtus Incr";
                                }
                                else if (virtusDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    costText += "Virtus Decr";
                                }
                                if (popHapIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Pop Hap Incr";
                                }
                                else if (popHapDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Pop Hap Decr";
                                }
                                if (workerHapIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Worker Hap Incr";
                                }
                                else if (workerHapDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Worker Hap Decr";
                                }
                                if (popIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Pop Incr";
                                }
                                else if (popDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Pop Decr";
                                }
                                if (fearIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Fear Incr";
                                }
                                else if (fearDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Fear Decr";
                                }
                                if (rebelsIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Rebels Incr";
                                }
                                else if (rebelsDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Rebels Decr";
                                }
                                if (morChange > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Mor Change";
                                }
                                if (wordIncr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Word Incr";
                                }
                                else if (wordDecr > 0)
                                {
                                    if (costText.Length > 1)
                                    {
                                        costText += ", ";
                                    }
                                    if (costText.Length > 72 & Strings.InStr(costText, "\r\n", CompareMethod.Binary) < 1)
                                    {
                                        costText += "\r\n";
                                    }
                                    costText += "Word Decr";
                                }
                                effects = new SimpleStringList();
                                for (k = 0; k <= game.Data.StringListObj[choiceEffectListId].Length; k++)
                                {
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceEffectListId].Data[k, 0])) == rowId)
                                    {
                                        effectKey = game.Data.StringListObj[choiceEffectListId].Data[k, 1];
                                        if (Operators.CompareString(Strings.Trim(effectKey.ToLower()), "<topregkey>", false) == 0 & dataReference == 2)
                                        {
                                            targetRegimeNr2 = game.HandyFunctionsObj.GetRegimeByID(instance1id);
                                            if (targetRegimeNr2 > -1)
                                            {
                                                regimeProfile = Helper_Regime_Profile(targetRegimeNr2);
                                                regimeProfile.ReverseSort();
                                                if (regimeProfile.Counter > -1)
                                                {
                                                    topKey = regimeProfile.Id[0];
                                                    effectKey = topKey;
                                                    regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, topKey, 2)));
                                                }
                                                else
                                                {
                                                    effectKey = "fist";
                                                    regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effectKey, 2)));
                                                }
                                            }
                                            else
                                            {
                                                effectKey = "fist";
                                                regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effectKey, 2)));
                                            }
                                        }
                                        effects.Add(effectKey, (int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceEffectListId].Data[k, 3])), 0, 0, 0, 0, 0, false, false);
                                    }
                                }
                                rawChanges = Helper_GetRawRelationalChangeOfDecision(ref involvedChars, ref effects, introText);
                                for (k = 0; k <= rawChanges.Counter; k++)
                                {
                                    relChanges.Add(rowId, rawChanges.Weight[k], rawChanges.Id[k], 0, 0, 0, 0, false, false);
                                }
                                if (pass == 1)
                                {
                                    if (politicsEnabled)
                                    {
                                        compuChanges = new SimpleList();
                                        for (k = 0; k <= relChanges.Counter; k++)
                                        {
                                            charId = relChanges.Data1[k];
                                            charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                            if (charRole == 21 && relChanges.Weight[k] < 1)
                                            {
                                                compuChanges.Add(relChanges.Id[k], relChanges.Weight[k], k, 0, 0, 0, 0, true, false);
                                            }
                                        }
                                        compuChanges.ReverseSortHighSpeed(false);
                                        if (compuChanges.Counter > -1 && availableChoices <= compuChanges.Counter + 1)
                                        {
                                            relChanges.Data2[compuChanges.Data1[0]] = 1;
                                        }
                                    }
                                }
                                if (pass == 2)
                                {
                                    optionCounter++;
                                    if (optionCounter == 1)
                                    {
                                        labelText = "A.";
                                    }
                                    if (optionCounter == 2)
                                    {
                                        labelText = "B.";
                                    }
                                    if (optionCounter == 3)
                                    {
                                        labelText = "C.";
                                    }
                                    if (optionCounter == 4)
                                    {
                                        labelText = "D.";
                                    }
                                    if (optionCounter == 5)
                                    {
                                        labelText = "E.";
                                    }
                                    if (optionCounter == 6)
                                    {
                                        labelText = "F.";
                                    }
                                    choiceY[rowId] = btn_y;
                                    if (choiceEnabled)
                                    {
                                        IO_AddButton(labelText, 0, btn_y, 50, "CHOICE", rowId, 0, "Make this decision", buttonBackground, 0);
                                    }
                                    else
                                    {
                                        IO_AddButton(labelText, 0, btn_y, 50, "CHOICE", 0, 1, "Make this decision", buttonBackground, 0);
                                    }
                                    for (n = 0; n <= game.Data.StringListObj[tempVarListId].Length; n++)
                                    {
                                        keyText = game.Data.StringListObj[tempVarListId].Data[n, 0];
                                        valueText = game.Data.StringListObj[tempVarListId].Data[n, 1];
                                        if (Strings.InStr(choiceText, "<" + keyText + ">", CompareMethod.Binary) > 0)
                                        {
                                            choiceText = choiceText.Replace("<" + keyText + ">", valueText);
                                        }
                                    }
                                    choiceText = Helper_Lookup(choiceText);
                                    btn_y -= 6;
                                    btn_y += IO_AddTextAndReturnHeight(choiceText, 60, btn_y, 800, IO_ColNr.Black, IO_FontNr.RegularBiggerBold);
                                    btn_y += 10;
                                    if (politicsEnabled)
                                    {
                                        if (extraPpCost[rowId] > 0)
                                        {
                                            ppCost += extraPpCost[rowId];
                                            IO_AddHidden("PPCOST" + rowId.ToString(), ppCost);
                                        }
                                        if (costText.Length > 0)
                                        {
                                            costText = ppCost.ToString() + " PP, " + costText;
                                        }
                                        else
                                        {
                                            costText = ppCost.ToString() + " PP";
                                        }
                                    }
                                    rollHeight = 0;
                                    textX = 62;
                                    if (rollText.Length > 1)
                                    {
                                        IO_AddTextAndReturnWidth(rollText, textX, btn_y, 800, IO_ColNr.Black, IO_FontNr.Small);
                                        btn_y += 22;
                                        rollHeight = 22;
                                        rollRowHeights.Add(rowId, rollHeight, 0, 0, 0, 0, 0, true, false);
                                        if (costText.Length > 1)
                                        {
                                            textX += IO_AddTextAndReturnWidth("Cost: " + costText, textX, btn_y, 800, IO_ColNr.Black, IO_FontNr.Small);
                                        }
                                    }
                                    else if (costText.Length > 1)
                                    {
                                        textX += IO_AddTextAndReturnWidth("Cost: " + costText, textX, btn_y, 800, IO_ColNr.Black, IO_FontNr.Small);
                                    }
                                    lineBreak = false;
                                    if (Strings.InStr(costText, "\r\n", CompareMethod.Binary) > 0)
                                    {
                                        lineBreak = true;
                                    }
                                    costText = "";
                                    wrapped = false;
                                    lineX = textX;
                                    if (hideEffects < 1)
                                    {
                                        for (j = 0; j <= effects.Counter; j++)
                                        {
                                            if (effects.Weight[j] != 0)
                                            {
                                                if (lineX > 530 | lineBreak)
                                                {
                                                    lineX = 0;
                                                    textX = 62;
                                                    if (lineBreak)
                                                    {
                                                        btn_y += 15;
                                                        choiceY[rowId] = choiceY[rowId] + 15;
                                                        lineBreak = false;
                                                    }
                                                    btn_y += 25;
                                                    choiceY[rowId] = choiceY[rowId] + 25;
                                                    wrapped = true;
                                                }
                                                costText = "";
                                                regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effects.Id[j], 2)));
                                                if (effects.Weight[j] > 0)
                                                {
                                                    effectWeight = effects.Weight[j];
                                                    effectValue = Helper_GetInversePercentage(regimeValue, effectWeight, 100);
                                                    costText = costText + "+" + effectValue.ToString();
                                                }
                                                else if (effects.Weight[j] < 0)
                                                {
                                                    effectWeight = effects.Weight[j];
                                                    effectValue = (int)Math.Round(regimeValue * (effectWeight / 100d));
                                                    costText = effectValue.ToString();
                                                }
                                                if (effectValue != 0)
                                                {
                                                    effectText = "";
                                                    if (textX > 62)
                                                    {
                                                        effectText += ", ";
                                                    }
                                                    effectText += effects.Id[j];
                                                    if (effectText.Length > 0)
                                                    {
                                                        textX += 2 + IO_AddTextAndReturnWidth(effectText, textX, btn_y - 6, 340, IO_ColNr.Black, IO_FontNr.Regular);
                                                    }
                                                    if (costText.Length > 0)
                                                    {
                                                        effectText = game.Data.StringListObj[regimeKeyListId].GetData(0, effects.Id[j], 4);
                                                        picLib = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeKeyListId].GetData(0, effects.Id[j], 5)));
                                                        picNr = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeKeyListId].GetData(0, effects.Id[j], 6)));
                                                        if (effectText.Length > 1 & picLib > 0)
                                                        {
                                                            picId = game.Data.FindEventPic(picLib, effectText);
                                                            IO_AddEventPicFromSheet(picNr * 32, 0, 32, 32, textX, btn_y - 8, 28, 28, picId);
                                                            textX += 30;
                                                        }
                                                        if (effects.Weight[j] < 0)
                                                        {
                                                            textX += 5 + IO_AddTextAndReturnWidth(costText, textX, btn_y - 12, 540, IO_ColNr.RedDark, IO_FontNr.RegularBiggerBold);
                                                        }
                                                        else
                                                        {
                                                            textX += 5 + IO_AddTextAndReturnWidth(costText, textX, btn_y - 12, 540, IO_ColNr.GreenDarker, IO_FontNr.RegularBiggerBold);
                                                        }
                                                    }
                                                }
                                                costText = "";
                                            }
                                        }
                                    }
                                    if (wrapped)
                                    {
                                        btn_y += 8;
                                        choiceY[rowId] = choiceY[rowId] + 8;
                                    }
                                    btn_y += 18;
                                    btn_y += rollHeight;
                                    if (effects.Counter == 0)
                                    {
                                        btn_y += 14;
                                        regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effects.Id[0], 2)));
                                        effectWeight = effects.Weight[0];
                                        effectValue = Helper_GetInversePercentage(regimeValue, effectWeight, 100);
                                    }
                                    else if (effects.Counter == 1)
                                    {
                                        btn_y += 8;
                                        regimeValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effects.Id[0], 2)));
                                        effectWeight = effects.Weight[0];
                                        effectValue = 0;
                                        if (effectWeight > 0)
                                        {
                                            effectValue = Helper_GetInversePercentage(regimeValue, effectWeight, 100);
                                        }
                                        else
                                        {
                                            effectValue = (int)Math.Round(regimeValue * (effectWeight / 100d));
                                        }
                                        picLib = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, effects.Id[1], 2)));
                                        picNr = effects.Weight[1];
                                        picId = 0;
                                        if (picNr > 0)
                                        {
                                            picId = Helper_GetInversePercentage(picLib, picNr, 100);
                                        }
                                        else
                                        {
                                            picId = (int)Math.Round(picLib * (picNr / 100d));
                                        }
                                    }
                                    hasRelChange = 0;
                                    for (n = 0; n <= relChanges.Counter; n++)
                                    {
                                        if (relChanges.Id[n] == rowId & !(relChanges.Weight[n] == 0))
                                        {
                                            hasRelChange = 1;
                                        }
                                    }
                                    if (hasRelChange == 1 | leaderChoiceId > 0)
                                    {
                                        btn_y += 76;
                                    }
                                    portraitX = 0;
                                    btn_y += 20;
                                }
                            }
                        }
                    }
                    leaderAdviceChoiceId = -1;
                    if (dataReference == 2)
                    {
                        leaderCharId = Helper_GetCharacterId(instance1id, 11, instance1id, 0, -1);
                        if (leaderCharId > -1)
                        {
                            currentWeight = -1;
                            prompt = "";
                            talkOptions = new SimpleStringList();
                            for (rowNr = 0; rowNr <= game.Data.StringListObj[adviceListId].Length; rowNr++)
                            {
                                rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 0]));
                                rowType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 4]));
                                if (rowType == 2)
                                {
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].GetData(0, rowId, 1))) == storyId)
                                    {
                                        leaderAdviceChoiceId = rowId;
                                    }
                                }
                            }
                        }
                    }
                    compuCharId = -1;
                    compuDisagrees = false;
                    if (politicsEnabled & pass == 1)
                    {
                        compuLevel = (int)Math.Round(Conversion.Val(game.Data.StringListObj[regimeVarListId].GetData2(0, sourceRegimeId, 1, "compuLevel", 2)));
                        if (compuLevel > 0)
                        {
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                charId = relChanges.Data1[k];
                                charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                if (charRole == 21)
                                {
                                    compuStat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 20)));
                                    compuCharId = charId;
                                    maxWeight = 0;
                                    minWeight = 0;
                                    for (n = 0; n <= relChanges.Counter; n++)
                                    {
                                        if (relChanges.Data1[n] == charId)
                                        {
                                            supporters = 0;
                                            for (supporterNr = 0; supporterNr <= relChanges.Counter; supporterNr++)
                                            {
                                                if (relChanges.Data1[supporterNr] != charId && relChanges.Id[supporterNr] == relChanges.Id[n] && relChanges.Weight[supporterNr] > 0)
                                                {
                                                    supporters++;
                                                }
                                            }
                                            if (relChanges.Weight[n] > maxWeight)
                                            {
                                                maxWeight = relChanges.Weight[n];
                                            }
                                            if (relChanges.Weight[n] < minWeight & supporters <= 0)
                                            {
                                                minWeight = relChanges.Weight[n];
                                            }
                                        }
                                    }
                                    if (Math.Abs(minWeight) * compuStat / 50d > Math.Abs(maxWeight * ((100 - compuStat) / 50d)) && localRA.Next(0, 100) < 50)
                                    {
                                        compuDisagrees = true;
                                    }
                                }
                            }
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                charId = relChanges.Data1[k];
                                charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                if (charRole == 21)
                                {
                                    compuCharId = charId;
                                    relChanges.Weight[k] = relChanges.Weight[k] * 100;
                                }
                            }
                        }
                    }
                    if (pass == 1)
                    {
                        compuChoiceId = 0;
                        compuMaxCost = -99999;
                        for (j = 0; j <= involvedChars.Counter; j++)
                        {
                            bestChoiceId = 0;
                            bestWeight = -99999;
                            charId = involvedChars.Id[j];
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                if (relChanges.Data1[k] == involvedChars.Id[j])
                                {
                                    if (relChanges.Weight[k] < 0)
                                    {
                                        if (politicsEnabled)
                                        {
                                            charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                            if (charRole == 21 && relChanges.Data2[k] < 1)
                                            {
                                                compuCost = republicaObj.CheckCompuExtraPPCost((int)Math.Round(relChanges.Weight[k] / 100d));
                                                extraPpCost[relChanges.Id[k]] = extraPpCost[relChanges.Id[k]] + compuCost;
                                                involvedChars.Data3[j] = 21;
                                                if (compuCost > compuMaxCost)
                                                {
                                                    compuMaxCost = compuCost;
                                                    compuChoiceId = relChanges.Id[k];
                                                }
                                            }
                                        }
                                    }
                                    if (relChanges.Weight[k] > bestWeight && game.Data.StringListObj[adviceListId].FindValue(0, relChanges.Id[k]))
                                    {
                                        if (relChanges.Id[k] == leaderAdviceChoiceId)
                                        {
                                            leaderRandom = new Random(game.Data.Round * storyId);
                                            if (leaderRandom.Next(0, 100) >= 50)
                                            {
                                                leaderAdviceChoiceId = -1;
                                                hideLeaderAdvice = true;
                                            }
                                        }
                                        if (relChanges.Id[k] != leaderAdviceChoiceId)
                                        {
                                            isBest = true;
                                            for (n = 0; n <= involvedChars.Counter; n++)
                                            {
                                                if (n != j && involvedChars.Data5[n] == relChanges.Id[k] & involvedChars.Data4[n] > relChanges.Weight[k])
                                                {
                                                    isBest = false;
                                                }
                                            }
                                            if (compuCharId == charId & compuDisagrees & relChanges.Weight[k] >= 0)
                                            {
                                                isBest = false;
                                            }
                                            if (isBest)
                                            {
                                                bestWeight = relChanges.Weight[k];
                                                if (involvedChars.Data3[j] == 21)
                                                {
                                                    bestWeight *= 100;
                                                }
                                                bestChoiceId = relChanges.Id[k];
                                            }
                                        }
                                    }
                                }
                            }
                            if (bestChoiceId > 0)
                            {
                                involvedChars.Data5[j] = bestChoiceId;
                                involvedChars.Data4[j] = bestWeight;
                            }
                        }
                        if (politicsEnabled & pass == 1 & relChanges.Counter > -1)
                        {
                            for (k = relChanges.Counter; k >= 0; k += -1)
                            {
                                relChanges.Data5[k] = relChanges.Weight[k];
                                relChanges.Weight[k] = Math.Abs(relChanges.Weight[k]);
                            }
                            relChanges.ReverseSortHighSpeed(false);
                            for (k = relChanges.Counter; k >= 0; k += -1)
                            {
                                relChanges.Weight[k] = relChanges.Data5[k];
                                relChanges.Data5[k] = 0;
                            }
                            for (k = relChanges.Counter; k >= 0; k += -1)
                            {
                                charId = relChanges.Data1[k];
                                charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                if (charRole == 21)
                                {
                                    relChanges.Weight[k] = (int)Math.Round(relChanges.Weight[k] / 100d);
                                }
                            }
                        }
                        if (compuChoiceId > 0)
                        {
                            IO_AddHidden("COMPUDEC", compuChoiceId);
                        }
                    }
                    pass++;
                } while (pass <= 2);

                for (j = 0; j <= involvedChars.Counter; j++)
                {
                    bestChoiceId = 0;
                    charId = involvedChars.Id[j];
                    bestChoiceId = involvedChars.Data5[j];
                    bestWeight = involvedChars.Data4[j];
                    if (bestChoiceId > 0)
                    {
                        talkOptions = new SimpleStringList();
                        sameWeightOptions = new SimpleStringList();
                        for (rowNr = 0; rowNr <= game.Data.StringListObj[adviceListId].Length; rowNr++)
                        {
                            rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 0]));
                            if (rowId == bestChoiceId && relChanges.FindWeight(rowId, charId, -1, -1, -1, -1) > 0)
                            {
                                rowWeight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 1]));
                                rowData2 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 2]));
                                rowType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 4]));
                                if (rowType <= 1)
                                {
                                    prompt = game.Data.StringListObj[adviceListId].Data[rowNr, 3];
                                    talkOptions.Add(prompt, rowWeight, rowData2, 0, 0, 0, 0, true, false);
                                }
                            }
                        }
                        currentWeight = -1;
                        prompt = "";
                        if (talkOptions.Counter > -1)
                        {
                            talkOptions.SortHighSpeed();
                            sameWeightOptions = new SimpleStringList();
                            while (talkOptions.Counter > -1)
                            {
                                conditionOk = false;
                                if (currentWeight == -1 | currentWeight == talkOptions.Weight[0])
                                {
                                    conditionOk = true;
                                    sameWeightOptions.Add(talkOptions.Id[0], talkOptions.Data1[0], 0, 0, 0, 0, 0, true, false);
                                    currentWeight = talkOptions.Weight[0];
                                    talkOptions.RemoveNr(0);
                                }
                                if ((talkOptions.Counter == -1 | !conditionOk) & sameWeightOptions.Counter > -1)
                                {
                                    talkCode = Helper_GetCharacterTalkCode(sameWeightOptions, charId);
                                    currentWeight = -1;
                                    if (talkCode > 0)
                                    {
                                        optionNr = sameWeightOptions.FindWeight(talkCode);
                                        if (prompt.Length > 0)
                                        {
                                            prompt += " ";
                                        }
                                        prompt += sameWeightOptions.Id[optionNr];
                                    }
                                    sameWeightOptions = new SimpleStringList();
                                }
                            }
                        }
                        if (prompt.Length > 0)
                        {
                            if (involvedChars.Data3[j] == 21)
                            {
                                prompt = republicaObj.CompuGivesFavorableAdviseString(prompt, storyId, bestChoiceId);
                            }
                            adviceRows.Add(prompt, involvedChars.Weight[j], charId, bestWeight, bestChoiceId, 0, 0, false, false);
                        }
                    }
                }
                stringTemp = "";
                btn_y -= 10;
                if (overrideCharId < 1)
                {
                    if (dataReference == 0)
                    {
                        stringTemp = Helper_TextExtro(0, -1);
                    }
                    if (dataReference == 2)
                    {
                        orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 30, 2, sourceRegimeId, 0)));
                        if (orgCharId < 1)
                        {
                            orgCharId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[organisationListId].GetData2(1, 32, 2, sourceRegimeId, 0)));
                        }
                        if (orgCharId > 0)
                        {
                            stringTemp = Helper_TextExtro(1, orgCharId);
                        }
                        else if (charId < 1)
                        {
                            stringTemp = Helper_TextExtro(0, -1);
                        }
                    }
                    if (dataReference == 1)
                    {
                        stringTemp = Helper_TextExtro(1, instance1id);
                    }
                    if (dataReference == 3)
                    {
                        stringTemp = Helper_TextExtro(3, instance1id);
                    }
                }
                else
                {
                    stringTemp = Helper_TextExtro(4, overrideCharId);
                }
                if (stringTemp.Length > 0)
                {
                    IO_AddText(stringTemp, 0, btn_y, 800, IO_ColNr.Black, IO_FontNr.Regular, false, false, false, false);
                }
                if (dataReference == 2)
                {
                    leaderCharId = Helper_GetCharacterId(instance1id, 11, instance1id, 0, -1);
                    if (leaderCharId > -1)
                    {
                        currentWeight = -1;
                        prompt = "";
                        talkOptions = new SimpleStringList();
                        for (rowNr = 0; rowNr <= game.Data.StringListObj[adviceListId].Length; rowNr++)
                        {
                            rowId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 0]));
                            rowType = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 4]));
                            if (rowType == 2)
                            {
                                if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[choiceListId].GetData(0, rowId, 1))) == storyId)
                                {
                                    rowWeight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 1]));
                                    rowData2 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[adviceListId].Data[rowNr, 2]));
                                    prompt = game.Data.StringListObj[adviceListId].Data[rowNr, 3];
                                    talkOptions.Add(prompt, rowWeight, rowData2, rowId, 0, 0, 0, true, false);
                                }
                            }
                        }
                        prompt = "";
                        if (talkOptions.Counter > -1)
                        {
                            talkOptions.SortHighSpeed();
                            sameWeightOptions = new SimpleStringList();
                            while (talkOptions.Counter > -1)
                            {
                                conditionOk2 = false;
                                if (currentWeight == -1 | currentWeight == talkOptions.Weight[0] & talkOptions.Weight[0] > 0)
                                {
                                    sameWeightOptions.Add(talkOptions.Id[0], talkOptions.Data1[0], 0, 0, 0, 0, 0, true, false);
                                    currentWeight = talkOptions.Weight[0];
                                    talkOptions.RemoveNr(0);
                                    conditionOk2 = true;
                                }
                                if ((talkOptions.Counter == -1 | !conditionOk2) & sameWeightOptions.Counter > -1)
                                {
                                    talkCode = Helper_GetCharacterTalkCode(sameWeightOptions, charId);
                                    currentWeight = -1;
                                    if (talkCode > -1)
                                    {
                                        optionNr = sameWeightOptions.FindWeight(talkCode);
                                        if (prompt.Length > 0)
                                        {
                                            prompt += " ";
                                        }
                                        prompt += sameWeightOptions.Id[optionNr];
                                    }
                                    sameWeightOptions = new SimpleStringList();
                                }
                            }
                            if (!hideLeaderAdvice)
                            {
                                adviceRows.Add(prompt, 99999, leaderCharId, 0, talkOptions.Data2[0], 0, 0, true, false);
                            }
                        }
                    }
                }
                btn_y = 100;
                portraitX = 575;
                adviceRows.ReverseSort();
                for (listNr = 0; listNr <= choices.Counter; listNr++)
                {
                    found = 0;
                    for (rowNr = 0; rowNr <= adviceRows.Counter; rowNr++)
                    {
                        if (adviceRows.Data3[rowNr] == choices.Id[listNr])
                        {
                            found = 1;
                        }
                    }
                    if (found == 0)
                    {
                        adviceRows.Add("", 0, -1, 0, choices.Id[listNr], 0, 0, false, false);
                    }
                }
                if (politicsEnabled & relChanges.Counter > -1)
                {
                    for (k = relChanges.Counter; k >= 0; k += -1)
                    {
                        charId = relChanges.Data1[k];
                        charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                        if (charRole == 21)
                        {
                            bestNr = -1;
                            bestScore = -99999999;
                            for (n = 0; n <= relChanges.Counter; n++)
                            {
                                if (relChanges.Data1[n] == relChanges.Data1[k])
                                {
                                    changeScore = relChanges.Weight[n] * 10000 - extraPpCost[relChanges.Id[n]];
                                    if (changeScore > bestScore)
                                    {
                                        bestScore = changeScore;
                                        bestNr = n;
                                    }
                                }
                            }
                            if (bestNr > -1 & bestScore < 0)
                            {
                                relChanges.Weight[bestNr] = 0;
                                IO_AddHidden("COMPU0REL", relChanges.Id[bestNr]);
                            }
                        }
                    }
                }
                for (rowNr = 0; rowNr <= adviceRows.Counter; rowNr++)
                {
                    if (!choiceDone[adviceRows.Data3[rowNr]])
                    {
                        portraitCount = 1;
                        portraitX = 0;
                        bubbleText = "";
                        bubbleX = 63;
                        if (relChanges.Counter == -1)
                        {
                            relChanges.Add(adviceRows.Data3[rowNr], 0, adviceRows.Data1[rowNr], 0, 0, 0, 0, true, false);
                        }
                        if (politicsEnabled)
                        {
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                charId = relChanges.Data1[k];
                                charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                if (charRole == 21)
                                {
                                    compuStat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 20)));
                                    compuCharId = charId;
                                    relChanges.Weight[k] = relChanges.Weight[k] * 100;
                                }
                            }
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                relChanges.Data5[k] = relChanges.Weight[k];
                                relChanges.Weight[k] = Math.Abs(relChanges.Weight[k]);
                            }
                            relChanges.ReverseSortHighSpeed(false);
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                relChanges.Weight[k] = relChanges.Data5[k];
                                relChanges.Data5[k] = 0;
                            }
                            for (k = 0; k <= relChanges.Counter; k++)
                            {
                                charId = relChanges.Data1[k];
                                charRole = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 8)));
                                if (charRole == 21)
                                {
                                    compuStat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, charId, 20)));
                                    relChanges.Weight[k] = (int)Math.Round(relChanges.Weight[k] / 100d);
                                }
                            }
                        }
                        for (changeNr = 0; changeNr <= relChanges.Counter; changeNr++)
                        {
                            if ((portraitCount == 1 & adviceRows.Weight[rowNr] >= 99999 | (portraitCount == 1 & relChanges.Data1[changeNr] == adviceRows.Data1[rowNr] & adviceRows.Data3[rowNr] == relChanges.Id[changeNr] | portraitCount > 1 & !(relChanges.Weight[changeNr] == 0) & !(relChanges.Data1[changeNr] == adviceRows.Data1[rowNr]) & relChanges.Id[changeNr] == adviceRows.Data3[rowNr])) & portraitCount <= 8)
                            {
                                if (portraitCount == 1)
                                {
                                    charId = adviceRows.Data1[rowNr];
                                }
                                else
                                {
                                    charId = relChanges.Data1[changeNr];
                                }
                                if (excludedChars.FindNr(charId, -1, -1, -1, -1, -1) > -1)
                                {
                                    charId = 0;
                                }
                                if (charId > 0 & portraitCount <= 7)
                                {
                                    involvedNr = involvedChars.FindNr(charId, -1, -1, -1, -1, -1);
                                    groupId = 0;
                                    if (involvedNr > -1)
                                    {
                                        groupId = involvedChars.Data1[involvedNr];
                                    }
                                    j = involvedChars.FindNr(charId, -1, -1, -1, -1, -1);
                                    relText = "";
                                    relValue = 0;
                                    if (j > -1)
                                    {
                                        relValue = relChanges.Weight[changeNr];
                                        if (involvedChars.Data1[j] > 0)
                                        {
                                            baseValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[groupListId].GetData(0, involvedChars.Data1[j], 5)));
                                        }
                                        else
                                        {
                                            baseValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, involvedChars.Id[j], 20)));
                                        }
                                        if (relValue > 0)
                                        {
                                            relValue = Helper_GetInversePercentage(baseValue, relValue, 100);
                                        }
                                        else if (relValue < 0)
                                        {
                                            relValue = (int)Math.Round(baseValue * relValue / 100d);
                                        }
                                        prompt = "";
                                        if (relValue > 0)
                                        {
                                            bestChoiceId++;
                                            bestWeight++;
                                            firstName = game.Data.StringListObj[characterListId].GetData(0, involvedChars.Id[j], 3);
                                            lastName = game.Data.StringListObj[characterListId].GetData(0, involvedChars.Id[j], 4);
                                            if (involvedChars.Data1[j] > 0)
                                            {
                                                prompt = game.Data.StringListObj[groupListId].GetData(0, involvedChars.Data1[j], 4) + " and their leader " + firstName + " " + lastName + " favor this decision.";
                                            }
                                            else
                                            {
                                                prompt = firstName + " " + lastName + " favors this decision.";
                                                if (involvedChars.Data3[j] == 21)
                                                {
                                                    prompt = lastName + " favors this decision.";
                                                }
                                            }
                                            if (relValue > -9999)
                                            {
                                                prompt += "\r\nRelational change = ";
                                            }
                                            if (relValue > 0)
                                            {
                                                prompt += "+";
                                            }
                                            if (relValue > -9999)
                                            {
                                                prompt += relValue.ToString();
                                            }
                                        }
                                        else if (relValue < 0)
                                        {
                                            bestChoiceId++;
                                            firstName = game.Data.StringListObj[characterListId].GetData(0, involvedChars.Id[j], 3);
                                            lastName = game.Data.StringListObj[characterListId].GetData(0, involvedChars.Id[j], 4);
                                            if (involvedChars.Data1[j] > 0)
                                            {
                                                prompt = game.Data.StringListObj[groupListId].GetData(0, involvedChars.Data1[j], 4) + " and their leader " + firstName + " " + lastName + " do not like this decision.";
                                            }
                                            else
                                            {
                                                prompt = firstName + " " + lastName + " does not like this decision.";
                                                if (involvedChars.Data3[j] == 21)
                                                {
                                                    prompt = lastName + " does not like this decision.";
                                                }
                                            }
                                            if (relValue > -9999)
                                            {
                                                prompt += "\r\nRelational change = ";
                                            }
                                            if (relValue > 0)
                                            {
                                                prompt += "+";
                                            }
                                            if (relValue > -9999)
                                            {
                                                prompt += relValue.ToString();
                                            }
                                        }
                                        relText = prompt;
                                    }
                                    btn_y = choiceY[adviceRows.Data3[rowNr]] + 3 + 46;
                                    if (rollRowHeights.FindWeight(adviceRows.Data3[rowNr], -1, -1, -1, -1, -1) > 0)
                                    {
                                        btn_y += rollRowHeights.FindWeight(adviceRows.Data3[rowNr], -1, -1, -1, -1, -1);
                                    }
                                    choiceDone[adviceRows.Data3[rowNr]] = true;
                                    adviceText = adviceRows.Id[rowNr];
                                    adviceData = adviceRows.Data2[rowNr];
                                    rowId = charId;
                                    titleText = game.Data.StringListObj[characterListId].GetData(0, rowId, 2);
                                    givenName = game.Data.StringListObj[characterListId].GetData(0, rowId, 3);
                                    familyName = game.Data.StringListObj[characterListId].GetData(0, rowId, 4);
                                    charRegimeId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, rowId, 5)));
                                    if (groupId < 1)
                                    {
                                        jobText = Helper_GetCharacterJobTitle(rowId, false, false);
                                    }
                                    else
                                    {
                                        jobText = game.Data.StringListObj[groupListId].GetData(0, groupId, 4) + " leader";
                                    }
                                    stringTemp = "";
                                    if (titleText.Length > 0)
                                    {
                                        stringTemp = stringTemp + titleText + " ";
                                    }
                                    stringTemp = stringTemp + Strings.Left(givenName, 1) + ". " + familyName;
                                    stringTemp = stringTemp + ", " + jobText;
                                    if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[characterListId].GetData(0, rowId, 8))) == 21)
                                    {
                                        stringTemp = familyName;
                                    }
                                    if (relText.Length > 0)
                                    {
                                        stringTemp = stringTemp + "\r\n" + relText;
                                    }
                                    portraitBackground = CheckGetEventByLib("SE_Present", 531, 0, 0);
                                    if (charRegimeId == sourceRegimeId)
                                    {
                                        IO_AddEventPic(portraitX, btn_y, 66, 90, 10000 + game.SE1_PORTRAITPAPER2, "", -1, 255, 255, 255, 255);
                                    }
                                    else
                                    {
                                        IO_AddEventPic(portraitX, btn_y, 66, 90, 10000 + game.SE1_PORTRAITPAPER2, "", -1, 155, 155, 155, 255);
                                    }
                                    if (charRegimeId == sourceRegimeId)
                                    {
                                        Helper_AddPortraitUdsCode(rowId, portraitX + 3, btn_y + 4, 57, 80, sourceRegimeId, 0, "CHARID", charId, portraitBackground, false, stringTemp, "", relValue, 0);
                                    }
                                    else
                                    {
                                        Helper_AddPortraitUdsCode(rowId, portraitX + 3, btn_y + 4, 57, 80, sourceRegimeId, 0, "", -1, -1, false, stringTemp, "", relValue, 0);
                                    }
                                    portraitX += 68;
                                    if (portraitCount == 1)
                                    {
                                        for (k = 0; k <= game.Data.StringListObj[tempVarListId].Length; k++)
                                        {
                                            keyText = game.Data.StringListObj[tempVarListId].Data[k, 0];
                                            valueText = game.Data.StringListObj[tempVarListId].Data[k, 1];
                                            if (Strings.InStr(adviceText, "<" + keyText + ">", CompareMethod.Binary) > 0)
                                            {
                                                adviceText = adviceText.Replace("<" + keyText + ">", valueText);
                                            }
                                            if (Strings.InStr(adviceText, "<" + keyText.ToLower() + ">", CompareMethod.Binary) > 0)
                                            {
                                                adviceText = adviceText.Replace("<" + keyText.ToLower() + ">", valueText);
                                            }
                                        }
                                        adviceText = Helper_Lookup(adviceText);
                                        adviceText = "'" + adviceText + "'";
                                        bubbleText = adviceText;
                                        bubbleX = portraitX;
                                        portraitX += 333;
                                    }
                                    else if (bubbleText.Length < 1 & relValue < 0)
                                    {
                                        for (k = 0; k <= adviceRows.Counter; k++)
                                        {
                                            if (adviceRows.Data1[k] == charId)
                                            {
                                                charId = -1;
                                            }
                                        }
                                        if (charId > -1)
                                        {
                                            negativeLines = new SimpleStringList();
                                            if (involvedChars.Data3[j] == 21)
                                            {
                                                negativeLines.Add(republicaObj.CompuGivesNegativeAdviseString("", relValue, storyId, relChanges.Id[changeNr]), 12, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add(republicaObj.CompuGivesNegativeAdviseString("", relValue, storyId, relChanges.Id[changeNr]), 1, 0, 0, 0, 0, 0, true, false);
                                            }
                                            else if (relValue <= -17)
                                            {
                                                negativeLines.Add("Doing this would be a really bad idea.", 1, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("If bad ideas would grow on trees, this would be one of the biggest bad idea trees I have seen in a long while.", 2, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I disrecommend this as strongly as I can.", 3, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Boss! Do not do this. Its a very very bad idea.", 4, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This would set our ship on a course to a harbour we do not wish to go to.", 5, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("In darkness we might dwell if our leaders lose their wits...", 6, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Want to please me? Kick me in the nuts instead, please.", 7, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This will hurt my interests a lot. Think twice!", 8, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I cannot follow you if you choose this road...", 9, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("NUTS!", 10, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I'd really really prefer we do not go here.", 11, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It would be beyond paradoxal to do this. It would be.. Illogical!", 12, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Hell no! Absolute no-no option.", 13, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Ever tried to pet a enraged pussycat?", 14, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("You might be aware I normaly like philosophy and debate, but this option should not even be discussed!", 15, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Just.. do NOT choose this option. Please... ", 16, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I joined you to find glory. This path leads only to shame.", 17, 0, 0, 0, 0, 0, true, false);
                                            }
                                            else if (relValue <= -10)
                                            {
                                                negativeLines.Add("I vote against this option.", 1, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This option has disaster written all over it...", 2, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It really makes no sense to do this.", 3, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Really big bad idea, boss.", 4, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("If you err... Err big? But better yet not to err at all.", 5, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I could compose a poem on how unwise this idea is.", 6, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This must be the most brilliant plan I have ever seen. NOT! not at all...", 7, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This will do me no good at all.", 8, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It would be hard to follow you on this road, sir.", 9, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Can I veto this option? I should. Do NOT do this.", 10, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Listen to me please. Do not do this if at all possible.", 11, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It is beyond illogical. It would be paradoxal to do this.", 12, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("No way! This is truly a no-no.", 13, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This option is really rubbing me the wrong way.", 14, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Time to reflect. Think deep. And join me in the conclusion that this idea has no merit.", 15, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("This idea scares the wits out of me.", 16, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Lets walk the road of glory instead, sir.", 17, 0, 0, 0, 0, 0, true, false);
                                            }
                                            else if (relValue <= -5)
                                            {
                                                negativeLines.Add("We should avoid doing this.", 1, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Count me out.", 2, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("All evidence goes against this.", 3, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Bad idea, boss.", 4, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Don't err in choosing this option.", 5, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Don't fly into a flame like a moth.", 6, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("If you want to lose my support, chosing this would be a great way to do it.", 7, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("How would this benefit me?", 8, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I usually follow you, but this?", 9, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Read my lips. Do NOT do this.", 10, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I would much prefer not to go this way.", 11, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Its illogical to do this.", 12, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Come on man! We cannot even be seriously considering this option.", 13, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Count my out, big man.", 14, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Many paths are open to us, but this one should remain closed.", 15, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I am afraid this will not go well.", 16, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I see no glory here.", 17, 0, 0, 0, 0, 0, true, false);
                                            }
                                            else if (relValue < 0)
                                            {
                                                negativeLines.Add("Mmhhh....", 1, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Nah. Dont like this.", 2, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It ain't a clever choice.", 3, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Not a good plan, sir.", 4, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Lets try to avoid this if we can.", 5, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("It smells rotten, it smells foul, let's pass this option over.", 6, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Don't try to impress me, going for this option.", 7, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("I don't see how this would help me.", 8, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Maybe not, sir... maybe not.", 9, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("DONT do this.", 10, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Behhh.. its hard to support you on this choice, sir.", 11, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Its slightly illogical to choose to do this.", 12, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Arghh. This will not help us.", 13, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Hi hi. We are not going to do this, right?", 14, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Is there really something like a small bad choice?", 15, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("Eh...", 16, 0, 0, 0, 0, 0, true, false);
                                                negativeLines.Add("If you must... if you must...", 17, 0, 0, 0, 0, 0, true, false);
                                            }
                                            talkCode = Helper_GetCharacterTalkCode(negativeLines, charId);
                                            if (talkCode > -1 & negativeLines.FindWeight(talkCode) > -1)
                                            {
                                                adviceText = "'" + negativeLines.Id[negativeLines.FindWeight(talkCode)] + "'";
                                            }
                                            else
                                            {
                                                adviceText = "'Mmhhhhh...'";
                                            }
                                            bubbleText = adviceText;
                                            bubbleX = portraitX;
                                            portraitX += 333;
                                        }
                                    }
                                }
                                if (portraitCount == 1)
                                {
                                    changeNr = -1;
                                }
                                portraitCount++;
                            }
                            if (changeNr == relChanges.Counter & portraitCount == 1)
                            {
                                portraitCount = 2;
                                changeNr = -1;
                            }
                        }
                        if (bubbleText.Length > 1)
                        {
                            btn_y = choiceY[adviceRows.Data3[rowNr]] + 3 + 47;
                            if (rollRowHeights.FindWeight(adviceRows.Data3[rowNr], -1, -1, -1, -1, -1) > 0)
                            {
                                btn_y += rollRowHeights.FindWeight(adviceRows.Data3[rowNr], -1, -1, -1, -1, -1);
                            }
                            IO_AddTemporaryPic(bubbleX, btn_y, 326, 86, "shadow/interface/cloudy.png", Color.FromArgb(255, 255, 255, 255), 0);
                            IO_AddText(bubbleText, bubbleX + 17, btn_y + 3, 270, IO_ColNr.Black, IO_FontNr.Small, false, false, false, false);
                        }
                        else
                        {
                            btn_y = choiceY[adviceRows.Data3[rowNr]] + 3 + 47;
                        }
                    }
                }
                lastStoryTempVars = game.Data.StringListObj[tempVarListId].Clone();
            }
        }
    }
}
