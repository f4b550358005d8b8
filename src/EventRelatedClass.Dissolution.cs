using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using WindowsApplication1.My;
namespace WindowsApplication1
{
    public partial class EventRelatedClass
    {
        public void ExecMakeDissolutionHistory(string libname, string dataLib, string linguisticLib, int dat4, string datastring)
        {
            int maxpop = default;
            bool again;
            int mapw, maph;
            int poverride;
            bool changed;
            int talk, restPopulation, dissolutionyear, opposition, stability, collapse, colapsegrowth, tooking, dissolutionstyle, capPercent, dat, chance, migration, getconq, damage;
            int watergen, researchers, benefitimpact, optionValue, featureValue, rand1, startYear, endYear, rand5;
            string Temp5;
            int dissolutionSettings, instructions, zoneList, planetFeatures, eventList, historyList, diswork, civilconq, con, features;
            AIMatrix vegetationMap, zoneMap, heightMap, miningMap, tempzone;
            int dat1, dat2, dat3, dat5, dataminemap, origvar;
            string varName;
            int[] totpop, radiation, killed, starved, radiationDeaths, breachDeaths, lateBreachDeaths, lateRadiationDeaths, lateStarved, lateKilled;
            int[] hubCount, regrowthCount, colonyCount, raidCount, declineCount;
            int[] vegetationHexes, colonyScore, hubs, landscape44Count, hexCount;
            bool[] zone;
            SimpleList[] neighbours, otherNeighbours;
            int techbase, tradebase, warfare;
            int xx, yy, h, v, i, j, n, count;
            int zone1, zone2;
            Coordinate neighbour;
            SimpleList usedEvents, candidates, options;
            int[] eventFlags;
            int year, yearsPassed, totalPop, techRatio, kia, breaches, radiationTotal, starvation, extraEvents;
            int eventId, techLoss, popLoss, tradeLoss, warfareGain, flag1, flag1Add, flag1Weight, flag2, flag2Add, flag2Weight, baseChance, zonePercent, radiationGain;
            int minYear, maxYear, minTech, maxTech, minTrade, maxTrade, requiredFlag, requiredMin, requiredMax, extraMode, weight;
            string eventText, zoneText, zoneName;
            int starvePct, killPct;
            int weight1, weight2, weight3, weight4, weight5, chanceLimit;
            int popSum, zonesHit, zonesAlive;
            int radiationPercent;
            if (game.Data.GameSlot[6] < 1)
            {
                if (Information.IsNothing(tempDissolutionData))
                {
                    tempDissolutionData = game.Data.Clone();
                }
                else
                {
                    game.Data = tempDissolutionData.Clone();
                    game.Data.LoadGraphics(game.FormRef);
                    game.DC2AIObj = new DC2AIClass(game);
                }
            }
            else
            {
                tempDissolutionData = null;
            }

            if (game.Data.FindLibrary(libname) == -1)
            {
                return;
            }

            bool navyEnabled;
            navyEnabled = false;
            if (Helper_NavyEnabled())
            {
                navyEnabled = true;
            }

            mapw = game.Data.MapObj[0].MapWidth;
            maph = game.Data.MapObj[0].MapHeight;
            game.DC2AIObj.map = game.Data.MapObj[0];
            game.DC2AIObj.SetTempHexNeighbours();
            dissolutionSettings = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 86));
            instructions = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 91));
            zoneList = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(dataLib, 123));
            planetFeatures = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(dataLib, 156));
            eventList = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 133));
            historyList = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 134));
            diswork = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 132));
            civilconq = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 103));
            con = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(libname, 104));
            features = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID(dataLib, 156));

            stability = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 38, 2)));
            dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 19, 2)));
            dat4 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 18, 2)));
            chance = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 21, 2)));
            watergen = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 54, 2)));
            researchers = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 14, 2)));
            benefitimpact = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 67, 2)));
            optionValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 15, 2)));
            rand5 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 71, 2)));
            Temp5 = game.Data.StringListObj[dissolutionSettings].GetData(0, 72, 2);
            rand1 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 68, 2)));
            startYear = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 69, 2)));
            endYear = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 70, 2)));
            int generalmode = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 64, 2)));
            featureValue = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 44, 2)));
            tooking = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 66, 2)));
            colapsegrowth = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 65, 2)));
            getconq = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 2, 2)));
            dissolutionyear = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 6, 2)));
            dissolutionstyle = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 3, 2)));
            damage = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 4, 2)));
            capPercent = 100;
            collapse = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 101, 2)));
            talk = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 102, 2)));
            restPopulation = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 103, 2)));
            migration = (int)Math.Round(Conversion.Val(game.Data.StringListObj[dissolutionSettings].GetData(0, 110, 2)));
            if (dissolutionstyle <= 3 && damage <= 3)
            {
                if (getconq <= 1)
                {
                    opposition = 1;
                    capPercent = (int)Math.Round((double)100 / (1 + Math.Max(0, damage)));
                    poverride = (int)Math.Round(30 * (capPercent / (double)100));
                }
                else
                {
                    opposition = 3;
                    capPercent = (int)Math.Round((double)200 / (2 + Math.Max(0, dissolutionstyle) + Math.Max(0, damage)));
                    poverride = (int)Math.Round(20 * (capPercent / (double)100));
                }
            }
            else
            {
                opposition = 2;
                capPercent = (int)Math.Round((double)100 / (1 + dissolutionyear + Math.Max(getconq, 0) + Math.Max((double)dissolutionstyle / 2, 0)));
                poverride = (int)Math.Round(10 * (capPercent / (double)100));
            }

            if (restPopulation > 0)
            {
                poverride = poverride + 10;
            }

            while (game.Data.StringListObj[historyList].Length > -1)
                game.Data.StringListObj[historyList].RemoveRow(0);

            for (xx = 0; xx <= (game.Data.StringListObj[zoneList].Length); xx++)
            {
                game.Data.StringListObj[zoneList].Data[xx, 4] = "0";
                game.Data.StringListObj[zoneList].Data[xx, 5] = "0";
                game.Data.StringListObj[zoneList].Data[xx, 6] = "0";
                game.Data.StringListObj[zoneList].Data[xx, 8] = "0";
                game.Data.StringListObj[zoneList].Data[xx, 9] = "0";
            }

            for (xx = 1; xx <= (game.Data.StringListObj[diswork].Length); xx++)
            {
                for (int l = 7; l <= 20; l++)
                    game.Data.StringListObj[diswork].Data[xx, l] = "0";
            }

            for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
            {
                dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                if (game.Data.StringListObj[diswork].FindValue(0, dat) == false)
                {
                    game.Data.StringListObj[diswork].AddRow(game.Data.StringListObj[diswork].Length);
                    count = game.Data.StringListObj[diswork].Length;
                    game.Data.StringListObj[diswork].Data[count, 0] = Conversion.Str((int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]))).Trim();
                }
            }

            vegetationMap = new AIMatrix(ref game.DC2AIObj);
            zoneMap = new AIMatrix(ref game.DC2AIObj);
            miningMap = new AIMatrix(ref game.DC2AIObj);
            heightMap = new AIMatrix(ref game.DC2AIObj);
            tempzone = new AIMatrix(ref game.DC2AIObj);
            varName = "VegetationMap";
            dat1 = game.Data.FindLibVar(ref varName, libname);
            varName = "Zones";
            dat2 = game.Data.FindLibVar(ref varName, dataLib);
            varName = "HeightMap";
            dat3 = game.Data.FindLibVar(ref varName, libname);
            varName = "MiningMap";
            dataminemap = game.Data.FindLibVar(ref varName, libname);
            varName = "ColonyMap";
            dat5 = game.Data.FindLibVar(ref varName, libname);
            varName = "originalLandscape";
            origvar = game.Data.FindLibVar(ref varName, "SE_Data");
            for (h = 0; h <= mapw; h++)
            {
                for (v = 0; v <= maph; v++)
                {
                    vegetationMap.Value[h, v] = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dat1);
                    zoneMap.Value[h, v] = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dat2);
                    heightMap.Value[h, v] = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dat3);
                    miningMap.Value[h, v] = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dataminemap);
                    tempzone.Value[h, v] = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dat5);
                    if (tempzone.Value[h, v] > 0 & tempzone.Value[h, v] <= 3000)
                    {
                        game.Data.MapObj[0].HexObj[h, v].SetHexLibVarValue(origvar, 33);
                    }
                }
            }

            techbase = 100;
            tradebase = 100;
            warfare = 0;

            totpop = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            radiation = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            killed = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            starved = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            radiationDeaths = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            breachDeaths = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            lateBreachDeaths = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            lateRadiationDeaths = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            lateStarved = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            lateKilled = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            colonyCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            hubCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            regrowthCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            raidCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            declineCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            zone = new bool[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            vegetationHexes = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            colonyScore = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            hubs = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            landscape44Count = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            hexCount = new int[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            for (xx = 1; xx <= (game.Data.StringListObj[zoneList].Length); xx++)
            {
                dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                zone[dat] = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 1])) == 1;
                if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 1])) == 1)
                {
                    totpop[dat] = (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 2)));
                    totpop[dat] = totpop[dat] + (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 3)));
                    totpop[dat] = totpop[dat] + (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 4)));

                    if (totpop[dat] > maxpop)
                    {
                        maxpop = totpop[dat];
                    }

                    if (benefitimpact > 0)
                    {
                        for (yy = 0; yy <= (game.Data.StringListObj[civilconq].Length); yy++)
                        {
                            if ((int)Math.Round(Conversion.Val(game.Data.StringListObj[civilconq].Data[yy, 0])) == dat)
                            {
                                zone1 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[civilconq].Data[yy, 1]));
                                zone2 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[civilconq].Data[yy, 2]));
                                dat3 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[con].GetData(0, zone1, 13)));
                                dat5 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[con].GetData(0, zone1, 18)));
                                if (dat3 >= 2 & dat5 > 100)
                                {
                                    hubs[dat] = hubs[dat] + zone2;
                                }
                            }
                        }
                    }
                }
            }

            neighbours = new SimpleList[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            otherNeighbours = new SimpleList[game.Data.StringListObj[zoneList].GetHighestValue(0) + 1];
            for (h = 0; h <= mapw; h++)
            {
                for (v = 0; v <= maph; v++)
                {
                    dat = zoneMap.Value[h, v];
                    if (dat > 0)
                    {
                        hexCount[dat] = hexCount[dat] + 1;
                        if (game.Data.MapObj[0].HexObj[h, v].LandscapeType == 44)
                        {
                            landscape44Count[dat] = landscape44Count[dat] + 1;
                        }

                        if (vegetationMap.Value[h, v] > 4 & vegetationMap.Value[h, v] < 10)
                        {
                            vegetationHexes[dat] = vegetationHexes[dat] + 1;
                        }

                        if (tempzone.Value[h, v] == 1000 | tempzone.Value[h, v] == 2000)
                        {
                            colonyScore[dat] = colonyScore[dat] + 10;
                        }

                        if (tempzone.Value[h, v] == 3000 | tempzone.Value[h, v] == 4000)
                        {
                            colonyScore[dat] = colonyScore[dat] + 3;
                        }

                        if (Information.IsNothing(neighbours[dat]))
                        {
                            neighbours[dat] = new SimpleList();
                        }

                        if (Information.IsNothing(otherNeighbours[dat]))
                        {
                            otherNeighbours[dat] = new SimpleList();
                        }

                        for (n = 1; n <= 6; n++)
                        {
                            neighbour = game.HandyFunctionsObj.HexNeighbour(h, v, 0, n);
                            if (neighbour.onmap)
                            {
                                dat1 = zoneMap.Value[neighbour.x, neighbour.y];
                                if (dat1 > 0 && dat != dat1)
                                {
                                    if (zone[dat1])
                                    {
                                        if (neighbours[dat].FindNr(dat1, -1, -1, -1, -1, -1) == -1)
                                        {
                                            neighbours[dat].Add(dat1, 0, 0, 0, 0, 0, 0, false, false);
                                        }
                                    }
                                    else if (otherNeighbours[dat].FindNr(dat1, -1, -1, -1, -1, -1) == -1)
                                    {
                                        otherNeighbours[dat].Add(dat1, 0, 0, 0, 0, 0, 0, false, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            usedEvents = new SimpleList();
            year = startYear;
            eventFlags = new int[100];
            while (year < endYear)
            {
                yearsPassed = year - startYear;
                year = year + 10;
                totalPop = 0;
                techRatio = 0;
                dat1 = 0;
                dat2 = 0;
                dat3 = 0;
                dat5 = 0;
                for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
                {
                    dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                    if (totpop[dat] > 0)
                    {
                        dat1 = dat1 + (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 2)));
                        dat2 = dat2 + (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 3)));
                        dat3 = dat3 + (int)Math.Round(Conversion.Val(game.Data.StringListObj[diswork].GetData(0, dat, 4)));
                        dat5 = dat5 + totpop[dat];
                    }
                }

                techRatio = (int)Math.Round((double)(dat1 * 20 * 100) / (dat1 + dat2 + dat3));
                totalPop = dat5;
                if (navyEnabled && hexCount[dat] < 4)
                {
                    techRatio = 0;
                }

                game.Data.StringListObj[historyList].AddRow(game.Data.StringListObj[historyList].Length);
                count = game.Data.StringListObj[historyList].Length;
                game.Data.StringListObj[historyList].Data[count, 0] = year.ToString();
                dat = totalPop * 10;
                game.Data.StringListObj[historyList].Data[count, 1] = ".............Pop=" + dat.ToString() + "K. TechBase=" + techbase.ToString() + "%, TradeBase=" + tradebase.ToString() + "%, Warfare=" + warfare.ToString() + "%";
                game.Data.StringListObj[historyList].Data[count, 2] = "2";
                kia = 0;
                breaches = 0;
                radiationTotal = 0;
                starvation = 0;
                extraEvents = (int)Math.Round(Conversion.Val(game.Data.StringListObj[features].GetData(0, 58, 2)));
                candidates = new SimpleList();
                if (year + 10 < endYear)
                {
                    for (xx = 0; xx <= game.Data.StringListObj[eventList].Length; xx++)
                    {
                        eventId = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 0]));
                        if (usedEvents.FindNr(eventId, -1, -1, -1, -1, -1) == -1)
                        {
                            flag1 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 7]));
                            flag1Weight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 9]));
                            flag2 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 10]));
                            flag2Weight = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 12]));
                            baseChance = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 13]));
                            minYear = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 16]));
                            maxYear = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 17]));
                            minTech = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 18]));
                            maxTech = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 19]));
                            minTrade = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 20]));
                            maxTrade = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 21]));
                            requiredFlag = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 22]));
                            requiredMin = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 23]));
                            requiredMax = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 24]));
                            extraMode = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 25]));
                            weight = 0;
                            if (yearsPassed >= minYear & yearsPassed <= maxYear && techbase >= minTech & techbase <= maxTech && tradebase >= minTrade & tradebase <= maxTrade)
                            {
                                if (requiredFlag == 0 | (eventFlags[requiredFlag] >= requiredMin & eventFlags[requiredFlag] <= requiredMax))
                                {
                                    if (flag1 > 0)
                                    {
                                        weight = weight + (int)Math.Round(eventFlags[flag1] * flag1Weight / 100d);
                                    }

                                    if (flag2 > 0)
                                    {
                                        weight = weight + (int)Math.Round(eventFlags[flag2] * flag2Weight / 100d);
                                    }

                                    weight = weight + baseChance;
                                    weight = DrawMod.RandyNumber.Next(0, weight);
                                    if (extraMode == 1 & extraEvents < 1)
                                    {
                                        weight = 0;
                                    }

                                    if (extraMode == 2 & extraEvents > 0)
                                    {
                                        weight = 0;
                                    }

                                    if (weight > 0)
                                    {
                                        candidates.Add(eventId, weight, xx, 0, 0, 0, 0, true, false);
                                    }
                                }
                            }
                        }
                    }
                }

                candidates.ReverseSort();
                if (candidates.Counter > -1)
                {
                    xx = candidates.Data1[0];
                    eventId = candidates.Id[0];
                    eventText = game.Data.StringListObj[eventList].Data[xx, 2];
                    techLoss = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 3]));
                    popLoss = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 4]));
                    tradeLoss = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 5]));
                    warfareGain = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 6]));
                    flag1 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 7]));
                    flag1Add = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 8]));
                    flag2 = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 10]));
                    flag2Add = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 11]));
                    zonePercent = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 14]));
                    radiationGain = (int)Math.Round(Conversion.Val(game.Data.StringListObj[eventList].Data[xx, 15]));
                    usedEvents.Add(eventId, 1, 0, 0, 0, 0, 0, true, false);
                    if (flag1 > 0)
                    {
                        eventFlags[flag1] = eventFlags[flag1] + flag1Add;
                    }

                    if (flag2 > 0)
                    {
                        eventFlags[flag2] = eventFlags[flag2] + flag2Add;
                    }

                    techbase = techbase - techLoss;
                    if (0 > techbase)
                    {
                        techbase = 0;
                    }

                    if (popLoss > 0)
                    {
                        candidates = new SimpleList();
                        dat = game.Data.StringListObj[zoneList].GetHighestValue(0);
                        for (xx = 0; xx <= dat; xx++)
                        {
                            if (totpop[xx] > 0)
                            {
                                candidates.Add(xx, DrawMod.RandyNumber.Next(0, (int)Math.Round(maxpop / 10d)) + DrawMod.RandyNumber.Next(0, totpop[xx]), 0, 0, 0, 0, 0, true, false);
                            }
                        }

                        candidates.ReverseSort();
                        dat = -1;
                        zoneText = "";
                        if (zonePercent == 0)
                        {
                            dat = candidates.Counter;
                            zoneText = "all zones";
                        }
                        else if (zonePercent == 1)
                        {
                            dat = 0;
                        }
                        else
                        {
                            dat = (int)Math.Round(candidates.Counter * zonePercent / 100d);
                        }

                        if (zonePercent > 0)
                        {
                            if (dat > 4)
                            {
                                zoneText = (dat + 1).ToString() + " zones";
                            }
                            else
                            {
                                for (xx = 0; xx <= dat; xx++)
                                {
                                    dat1 = candidates.Id[xx];
                                    zoneName = game.Data.StringListObj[diswork].GetData(0, dat1, 1);
                                    zoneText = zoneText + zoneName;
                                    if (xx < dat - 1)
                                    {
                                        zoneText = zoneText + ", ";
                                    }

                                    if (xx == dat - 1)
                                    {
                                        zoneText = zoneText + " and ";
                                    }
                                }
                            }
                        }

                        if (dat > candidates.Counter)
                        {
                            dat = candidates.Counter;
                        }

                        for (xx = 0; xx <= dat; xx++)
                        {
                            dat2 = candidates.Id[xx];
                            dat1 = (int)Math.Round(totpop[dat2] * popLoss / 100d);
                            if (dat1 > totpop[dat2])
                            {
                                dat1 = totpop[dat2];
                            }

                            if (techbase > 0)
                            {
                                killed[dat2] = killed[dat2] + dat1;
                            }
                            else
                            {
                                lateKilled[dat2] = lateKilled[dat2] + dat1;
                            }

                            if (totpop[dat2] > 5)
                            {
                                totpop[dat2] = totpop[dat2] - dat1;
                            }
                            else
                            {
                                dat1 = 0;
                            }

                            kia = kia + dat1;
                            if (radiationGain > 0)
                            {
                                radiation[dat2] = radiation[dat2] + radiationGain;
                            }
                        }

                        if (zoneText.Length > 0)
                        {
                            eventText = eventText.Replace("<zones>", zoneText);
                        }
                    }

                    tradebase = tradebase - tradeLoss;
                    if (0 > tradebase)
                    {
                        tradebase = 0;
                    }

                    warfare = warfare + warfareGain;
                    if (warfare > 100)
                    {
                        warfare = 100;
                    }

                    if (eventText.Length > 0)
                    {
                        game.Data.StringListObj[historyList].AddRow(game.Data.StringListObj[historyList].Length);
                        count = game.Data.StringListObj[historyList].Length;
                        game.Data.StringListObj[historyList].Data[count, 0] = (year + DrawMod.RandyNumber.Next(0, 9)).ToString();
                        game.Data.StringListObj[historyList].Data[count, 1] = eventText;
                        game.Data.StringListObj[historyList].Data[count, 2] = "1";
                    }
                }

                if (techbase > 0 | tradebase > 0)
                {
                    starvePct = 0;
                    killPct = 0;
                    dat = (int)Math.Round(techRatio * techbase / 90d) + tradebase;
                    if (dat < 100)
                    {
                        starvePct = starvePct + (int)Math.Round((100 - dat) / 3d);
                    }

                    if (starvePct > 66)
                    {
                        starvePct = 66;
                    }

                    if (collapse == 1)
                    {
                        starvePct = 0;
                    }

                    if (migration == 1)
                    {
                        starvePct = 0;
                    }

                    dat1 = (int)Math.Round(warfare / 3d);
                    if (dat1 > 0)
                    {
                        killPct = killPct + dat1;
                    }

                    if (killPct > 50)
                    {
                        killPct = 50;
                    }

                    if (migration == 1)
                    {
                        killPct = (int)Math.Round(killPct / 3d);
                    }

                    tradebase = tradebase - 10;
                    if (tradebase < 0)
                    {
                        tradebase = 0;
                    }

                    techbase = techbase - 5;
                    if (techbase < 0)
                    {
                        techbase = 0;
                    }

                    for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
                    {
                        dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                        if (totpop[dat] > 0)
                        {
                            dat1 = (int)Math.Round(totpop[dat] * starvePct / 100d);
                            if (totpop[dat] <= 5 + restPopulation * 10)
                            {
                                dat1 = 0;
                            }

                            totpop[dat] = totpop[dat] - dat1;
                            starvation = starvation + dat1;
                            if (dat1 > 10)
                            {
                                dat1 = 10;
                            }

                            starved[dat] = starved[dat] + dat1;
                            dat1 = (int)Math.Round(totpop[dat] * killPct / 100d);
                            if (totpop[dat] > 5)
                            {
                                totpop[dat] = totpop[dat] - dat1;
                            }
                            else
                            {
                                dat1 = 0;
                            }

                            kia = kia + dat1;
                            killed[dat] = killed[dat] + dat1;
                        }
                    }
                }

                warfare = (int)Math.Round(warfare * DrawMod.RandyNumber.Next(20, 80) / 100d);
                warfare = warfare - 2;
                if (0 > warfare)
                {
                    warfare = 0;
                }

                for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
                {
                    dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                    if (totpop[dat] > 0)
                    {
                        dat1 = radiation[dat];
                        dat1 = Math.Max(0, dat1 - 100);
                        dat2 = (int)Math.Round(Math.Sqrt(dat1));
                        if (dat2 > 75)
                        {
                            dat2 = 75;
                        }

                        dat3 = (int)Math.Round(totpop[dat] * dat2 / 100d);
                        if (totpop[dat] > 5 + restPopulation * 4)
                        {
                            totpop[dat] = totpop[dat] - dat3;
                        }

                        radiationTotal = radiationTotal + dat3;
                        if (techbase > 0 & tradebase > 0)
                        {
                            radiationDeaths[dat] = radiationDeaths[dat] + dat3;
                        }
                        else
                        {
                            lateRadiationDeaths[dat] = lateRadiationDeaths[dat] + dat3;
                        }

                        radiation[dat] = (int)Math.Round(radiation[dat] * .9f);
                        dat2 = 8;
                        if (yearsPassed > 50)
                        {
                            dat2 = 7;
                        }

                        if (yearsPassed > 100)
                        {
                            dat2 = 6;
                        }

                        if (yearsPassed > 150)
                        {
                            dat2 = 5;
                        }

                        dat1 = (int)Math.Round(techbase / 10d - (dat2 - colapsegrowth));
                        if (dat1 < 0)
                        {
                            dat1 = Math.Abs(dat1) * 10;
                            dat3 = (int)Math.Round(totpop[dat] * dat2 / 100d);
                            if (dat1 == 10)
                            {
                                dat3 = (int)Math.Round(dat3 / 4d);
                            }

                            if (dat1 == 20)
                            {
                                dat3 = (int)Math.Round(dat3 / 3d);
                            }

                            if (dat1 == 30)
                            {
                                dat3 = (int)Math.Round(dat3 / 2d);
                            }

                            if (totpop[dat] > 5 + restPopulation * 10)
                            {
                                totpop[dat] = totpop[dat] - dat3;
                            }
                            else
                            {
                                dat3 = 0;
                            }

                            breaches = breaches + dat3;
                            if (techbase > 0 & tradebase > 0)
                            {
                                breachDeaths[dat] = breachDeaths[dat] + dat3;
                            }
                            else
                            {
                                lateBreachDeaths[dat] = lateBreachDeaths[dat] + dat3;
                            }
                        }

                        if (techbase * 20 < totpop[dat])
                        {
                            if (totpop[dat] > 1000)
                            {
                                dat3 = (int)Math.Round(totpop[dat] * 70 / 100d);
                            }
                            else if (totpop[dat] > 500)
                            {
                                dat3 = (int)Math.Round(totpop[dat] * 50 / 100d);
                            }
                            else if (totpop[dat] > 100)
                            {
                                dat3 = (int)Math.Round(totpop[dat] * 30 / 100d);
                            }
                            else
                            {
                                dat3 = 0;
                            }

                            if (migration == 1)
                            {
                                dat3 = (int)Math.Round(dat3 / 2d);
                            }

                            totpop[dat] = totpop[dat] - dat3;
                            dat3 = (int)Math.Round(dat3 / 2d);
                            kia = kia + dat3;
                            starvation = starvation + dat3;
                            if (techbase > 0 & tradebase > 0)
                            {
                                killed[dat] = killed[dat] + dat3;
                                starved[dat] = starved[dat] + dat3;
                            }
                            else
                            {
                                lateKilled[dat] = lateKilled[dat] + dat3;
                                lateStarved[dat] = lateStarved[dat] + dat3;
                            }
                        }

                        if (techbase <= 0 & tradebase <= 0 & totpop[dat] > 0)
                        {
                            weight1 = 0;
                            weight2 = 0;
                            weight3 = 0;
                            weight4 = 0;
                            weight5 = 0;
                            weight1 = (int)Math.Round(hubs[dat] / 400d);
                            if (generalmode > 2 & featureValue > 0)
                            {
                                weight1 = (int)Math.Round(weight1 * ((generalmode - 2) * 3 / 10d));
                            }
                            else
                            {
                                weight1 = 0;
                            }

                            if (radiation[dat] > 1000)
                            {
                                weight1 = (int)Math.Round(weight1 * .1f);
                            }
                            else if (radiation[dat] > 500)
                            {
                                weight1 = (int)Math.Round(weight1 * .3f);
                            }
                            else if (radiation[dat] > 100)
                            {
                                weight1 = (int)Math.Round(weight1 * .6f);
                            }
                            else if (radiation[dat] > 30)
                            {
                                weight1 = (int)Math.Round(weight1 * .8f);
                            }

                            if (collapse == 0 & migration == 0)
                            {
                                weight2 = (int)Math.Round(vegetationHexes[dat] * 2 * ((7d + Math.Sqrt(regrowthCount[dat])) / 10d));
                                if (generalmode >= 0)
                                {
                                    weight2 = (int)Math.Round(weight2 * ((generalmode + 2) * 1 / 10d));
                                }
                                else
                                {
                                    weight2 = 2;
                                }

                                if (colapsegrowth >= 0)
                                {
                                    weight2 = (int)Math.Round(weight2 * ((colapsegrowth + 2) * 1 / 10d));
                                }
                                else
                                {
                                    weight2 = 1;
                                }
                            }

                            if (radiation[dat] > 2000)
                            {
                                weight2 = (int)Math.Round(weight2 * .1f);
                            }
                            else if (radiation[dat] > 1000)
                            {
                                weight2 = (int)Math.Round(weight2 * .3f);
                            }
                            else if (radiation[dat] > 300)
                            {
                                weight2 = (int)Math.Round(weight2 * .6f);
                            }
                            else if (radiation[dat] > 100)
                            {
                                weight2 = (int)Math.Round(weight2 * .8f);
                            }

                            weight3 = (int)Math.Round(colonyScore[dat] * ((400 - yearsPassed) / 400d));
                            if (!Information.IsNothing(neighbours[dat]) && neighbours[dat].Counter > -1)
                            {
                                for (n = 0; n <= neighbours[dat].Counter; n++)
                                {
                                    weight4 = weight4 + (int)Math.Round(totpop[neighbours[dat].Id[n]] * (1d + Math.Sqrt(raidCount[dat]) / 10d));
                                }

                                weight4 = (int)Math.Round(weight4 / (double)(neighbours[dat].Counter + 1));
                            }

                            weight5 = (int)Math.Round(totpop[dat] * 1f);
                            options = new SimpleList();
                            if (talk == 1 & collapse == 1)
                            {
                                if (weight4 > 0)
                                {
                                    dat1 = (int)Math.Round(weight4 * .33);
                                    weight4 = weight4 - dat1;
                                    weight5 = weight5 + dat1;
                                }

                                if (weight3 > 0)
                                {
                                    dat1 = (int)Math.Round(weight3 * .33);
                                    weight3 = weight3 - dat1;
                                    weight2 = weight2 + dat1;
                                }
                            }
                            else if (talk == 1)
                            {
                                if (weight2 > 0)
                                {
                                    dat1 = (int)Math.Round(weight2 * .25);
                                    weight2 = weight2 - dat1;
                                    weight3 = weight3 + dat1;
                                }

                                if (weight3 > 0)
                                {
                                    dat1 = (int)Math.Round(weight3 * .03);
                                    weight3 = weight3 - dat1;
                                    weight4 = weight4 + dat1;
                                }

                                if (weight4 > 0)
                                {
                                    dat1 = (int)Math.Round(weight4 * .05);
                                    weight4 = weight4 - dat1;
                                    weight5 = weight5 + dat1;
                                }
                            }
                            else if (collapse == 1)
                            {
                                if (weight4 > 0)
                                {
                                    dat1 = (int)Math.Round(weight4 * .33);
                                    weight4 = weight4 - dat1;
                                    weight2 = weight2 + dat1;
                                }

                                if (weight5 > 0)
                                {
                                    dat1 = (int)Math.Round(weight5 * .5);
                                    weight5 = weight5 - dat1;
                                    weight2 = weight2 + dat1;
                                }

                                if (weight3 > 0)
                                {
                                    dat1 = (int)Math.Round(weight3 * .33);
                                    weight3 = weight3 - dat1;
                                    weight2 = weight2 + dat1;
                                }
                            }

                            if (weight1 > 0)
                            {
                                options.Add(1, DrawMod.RandyNumber.Next(weight1 * 3, weight1 * 10), weight1, 0, 0, 0, 0, true, false);
                            }

                            if (weight2 > 0)
                            {
                                options.Add(2, DrawMod.RandyNumber.Next(weight2 * 3, weight2 * 10), weight2, 0, 0, 0, 0, true, false);
                            }

                            if (weight3 > 0)
                            {
                                options.Add(3, DrawMod.RandyNumber.Next(weight3 * 3, weight3 * 10), weight3, 0, 0, 0, 0, true, false);
                            }

                            if (weight4 > 0)
                            {
                                options.Add(4, DrawMod.RandyNumber.Next(weight4 * 0, weight4 * 2), weight4, 0, 0, 0, 0, true, false);
                            }

                            if (weight5 > 0)
                            {
                                options.Add(5, DrawMod.RandyNumber.Next(weight5 * 0, weight5 * 1), weight5, 0, 0, 0, 0, true, false);
                            }

                            options.ReverseSort();
                            dat1 = 0;
                            dat2 = 0;
                            if (options.Counter > -1)
                            {
                                dat1 = options.Id[0];
                                dat2 = options.Data1[0];
                            }

                            changed = false;
                            if (dat2 > poverride)
                            {
                                dat2 = poverride;
                            }

                            if (dat2 < totpop[dat])
                            {
                                dat3 = totpop[dat] - dat2;
                                dat3 = (int)Math.Round(dat3 * .9f);
                                if (totpop[dat] == 1)
                                {
                                    dat3 = 1;
                                }

                                if (totpop[dat] > 10 + restPopulation * 10)
                                {
                                    totpop[dat] = totpop[dat] - dat3;
                                }
                                else
                                {
                                    dat3 = 0;
                                }

                                starvation = starvation + dat3;
                                lateStarved[dat] = lateStarved[dat] + dat3;
                                changed = true;
                            }

                            if (changed == false & totpop[dat] > 0 && totpop[dat] < Math.Min(poverride, dat2))
                            {
                                dat3 = (int)Math.Round(totpop[dat] * .05f) + 1;
                                totpop[dat] = totpop[dat] + dat3;
                            }

                            if (dat1 == 1)
                            {
                                hubs[dat] = hubs[dat] - dat2 * 10;
                                if (0 > hubs[dat])
                                {
                                    hubs[dat] = 0;
                                }

                                hubCount[dat] = hubCount[dat] + 1;
                            }
                            else if (dat1 == 2)
                            {
                                regrowthCount[dat] = regrowthCount[dat] + 1;
                            }
                            else if (dat1 == 3)
                            {
                                colonyCount[dat] = colonyCount[dat] + 1;
                                colonyScore[dat] = colonyScore[dat] - (int)Math.Round(totpop[dat] / 20d);
                                colonyScore[dat] = colonyScore[dat] - 1;
                                if (0 > colonyScore[dat])
                                {
                                    colonyScore[dat] = 0;
                                }
                            }
                            else if (dat1 == 4)
                            {
                                if (neighbours[dat].Counter > -1)
                                {
                                    for (n = 0; n <= neighbours[dat].Counter; n++)
                                    {
                                        dat3 = (int)Math.Round(totpop[neighbours[dat].Id[n]] * .5f);
                                        dat3 = (int)Math.Round(dat3 / (double)(neighbours[dat].Counter + 1));
                                        kia = kia + dat3;
                                        lateKilled[neighbours[dat].Id[n]] = lateKilled[neighbours[dat].Id[n]] + dat3;
                                        totpop[neighbours[dat].Id[n]] = totpop[neighbours[dat].Id[n]] - dat3;
                                    }
                                }

                                raidCount[dat] = raidCount[dat] + 1;
                            }
                            else if (dat1 == 5)
                            {
                                dat3 = (int)Math.Round(totpop[dat] * .2f);
                                if (totpop[dat] > 3 + restPopulation * 5)
                                {
                                    totpop[dat] = totpop[dat] - dat3;
                                }
                                else
                                {
                                    dat3 = 0;
                                }

                                lateKilled[dat] = lateKilled[dat] + dat3;
                                declineCount[dat] = declineCount[dat] + 1;
                            }

                            if (changed & year < endYear - 20)
                            {
                                chanceLimit = 90;
                                if (migration == 1)
                                {
                                    chanceLimit = 30;
                                }

                                if (!Information.IsNothing(neighbours[dat]) && neighbours[dat].Counter > -1 & DrawMod.RandyNumber.Next(0, 100) > chanceLimit && 100 * landscape44Count[dat] / (double)hexCount[dat] < DrawMod.RandyNumber.Next(0, 67))
                                {
                                    for (n = 0; n <= neighbours[dat].Counter; n++)
                                    {
                                        dat3 = (int)Math.Round(totpop[dat] / (double)(neighbours[dat].Counter + 3));
                                        totpop[neighbours[dat].Id[n]] = totpop[neighbours[dat].Id[n]] + dat3;
                                        totpop[dat] = totpop[dat] - dat3;
                                        if (totpop[dat] < 0)
                                        {
                                            totpop[dat] = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                game.Data.StringListObj[historyList].AddRow(game.Data.StringListObj[historyList].Length);
                count = game.Data.StringListObj[historyList].Length;
                game.Data.StringListObj[historyList].Data[count, 0] = year.ToString();
                game.Data.StringListObj[historyList].Data[count, 1] = ".................... KIA=" + (kia * 10).ToString() + "K, Starvation=" + (starvation * 10).ToString() + "K, Breaches=" + (breaches * 10).ToString() + "K, Radiation=" + (radiationTotal * 10).ToString() + "K.";
                game.Data.StringListObj[historyList].Data[count, 2] = "3";
            }

            again = true;
            while (again)
            {
                again = false;
                popSum = 0;
                zonesHit = 0;
                zonesAlive = 0;
                for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
                {
                    dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                    if (lateKilled[dat] > 0 | lateStarved[dat] > 0 | lateRadiationDeaths[dat] > 0 | lateBreachDeaths[dat] > 0 && 100 * landscape44Count[dat] / (double)hexCount[dat] < 66)
                    {
                        zonesHit = zonesHit + 1;
                        popSum = popSum + totpop[dat] * 100;
                        if (totpop[dat] > 0)
                        {
                            zonesAlive = zonesAlive + 1;
                        }
                    }
                }

                dat1 = (int)Math.Round(popSum / (double)zonesHit);
                if (zonesHit > 0 & dat1 < 100 | zonesAlive + 1 < zonesHit * 0.8)
                {
                    again = true;
                    for (xx = 1; xx <= game.Data.StringListObj[zoneList].Length; xx++)
                    {
                        dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                        if (lateKilled[dat] > 0 | lateStarved[dat] > 0 | lateRadiationDeaths[dat] > 0 | lateBreachDeaths[dat] > 0 && DrawMod.RandyNumber.Next(0, 100) > 66 && 100 * landscape44Count[dat] / (double)hexCount[dat] < DrawMod.RandyNumber.Next(0, 67))
                        {
                            totpop[dat] = totpop[dat] + 1;
                        }
                    }
                }
            }

            researchers = (int)Math.Round(Conversion.Val(game.Data.StringListObj[planetFeatures].GetData(0, 42, 2)));
            for (xx = 1; xx <= (game.Data.StringListObj[zoneList].Length); xx++)
            {
                dat = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].Data[xx, 0]));
                radiationPercent = 100;
                if (researchers < 10)
                {
                    radiationPercent = 0;
                }
                else if (researchers < 20)
                {
                    radiationPercent = DrawMod.RandyNumber.Next(50, 100);
                }
                else if (researchers < 30)
                {
                    radiationPercent = DrawMod.RandyNumber.Next(75, 125);
                }
                else
                {
                    radiationPercent = DrawMod.RandyNumber.Next(100, 150);
                }

                if (radiationPercent < 0)
                {
                    radiationPercent = 0;
                }

                game.Data.StringListObj[zoneList].SetData(0, dat, 4, totpop[dat] * 100, false);
                game.Data.StringListObj[zoneList].SetData(0, dat, 5, (int)Math.Round(radiation[dat] * radiationPercent / (double)100), false);
                game.Data.StringListObj[diswork].SetData(0, dat, 7, killed[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 8, starved[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 18, radiationDeaths[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 17, breachDeaths[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 9, lateKilled[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 10, lateStarved[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 20, lateRadiationDeaths[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 19, lateBreachDeaths[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 11, colonyCount[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 12, hubCount[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 13, raidCount[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 14, regrowthCount[dat], false);
                game.Data.StringListObj[diswork].SetData(0, dat, 15, declineCount[dat], false);
            }

            game.Data.StringListObj[features].SetData(0, 13, 2, endYear, false);
            game.Data.StringListObj[features].SetData(0, 14, 2, endYear, false);
            varName = "Zones";
            dat2 = game.Data.FindLibVar(ref varName, dataLib);
            varName = "rad";
            dat3 = game.Data.FindLibVar(ref varName, dataLib);
            tempzone = new AIMatrix(ref game.DC2AIObj);
            for (h = 0; h <= mapw; h++)
            {
                for (v = 0; v <= maph; v++)
                {
                    i = game.Data.MapObj[0].HexObj[h, v].GetHexLibVarValue(dat2);
                    j = (int)Math.Round(Conversion.Val(game.Data.StringListObj[zoneList].GetData(0, i, 5)));
                    if (researchers <= 0)
                        j = (int)Math.Round(j / 8d) - 10;
                    if (researchers <= 0)
                    {
                        if (j > 100)
                            j = 100 + (int)Math.Round((j - 100) / 10d);
                    }
                    else if (researchers <= 10)
                    {
                        if (j > 300)
                            j = 300 + (int)Math.Round((j - 300) / 7d);
                    }
                    else if (researchers <= 20)
                    {
                        if (j > 500)
                            j = 500 + (int)Math.Round((j - 500) / 5d);
                    }
                    else if (researchers <= 30)
                    {
                        if (j > 800)
                            j = 800 + (int)Math.Round((j - 800) / 4d);
                    }

                    tempzone.Value[h, v] = j;
                }
            }

            tempzone = tempzone.AverageValuesForAnyRegime(4, false, false);
            for (h = 0; h <= mapw; h++)
            {
                for (v = 0; v <= maph; v++)
                {
                    game.Data.MapObj[0].HexObj[h, v].SetHexLibVarValue(dat3, tempzone.Value[h, v]);
                }
            }
        }
    }
}
