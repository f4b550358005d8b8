using System;

namespace WindowsApplication1
{
    // Stand-in for the game's combat engine, which is not rebuilt: a plain small battle from the scenario with only
    // the members the combat previews call. It never changes the scenario's data.
    // Each individual of side 1 (attackers) and side 0 (defenders) attacks a random fighting enemy; its attack value
    // and the target's hit points are changed by the modifiers written into the two reports of the attack, and the
    // hit chance is attack value / (attack value + hit points). A hit kills (IKilled is the round); fire in a round is
    // simultaneous, so an individual hit in it still fires in it.
    public class CombatClass
    {
        public GameClass game;
        // 1 land attack, 3 ranged fire (order 11).
        public int CombatType;
        public int CombatRound;
        public Coordinate Target;
        // In %, on the attack values of the attackers in a land attack; ConcentricHexes is the number of their hexes.
        public int ConcentricBonus;
        public int ConcentricHexes;
        public CombatUnitClass[] UList = new CombatUnitClass[0];
        public int UCounter = -1;
        public CombatIndividualClass[] IList = new CombatIndividualClass[0];
        public int ICounter = -1;
        // Reports, two per attack: RepFrom 10000 + individual, RepType 1, RepCom[row, col, report] with the label
        // (col 0) and percent (col 1) of each modifier of the attack value, and those of the target's hit points in col 3/4.
        public int RepCounter = -1;
        public int[] RepFrom = new int[0];
        public int[] RepType = new int[0];
        public string[] RepTitle = new string[0];
        public string[,,] RepCom = new string[31, 5, 0];

        // The previews pass tPreview true; the stand-in never changes the scenario either way.
        public CombatClass(GameClass tgame, bool tPreview)
        {
            game = tgame;
        }

        // The units of tList fight on side tSide against the units of another regime on hex tTarget. Order 11 is
        // ranged fire, any other a land attack. The three flags (false in every call) are not used by the stand-in.
        public void Init(Coordinate tTarget, int tSide, UnitList tList, int tOrderType, bool unused1, bool unused2, bool unused3)
        {
            int i;
            int regime;
            Target = tTarget;
            CombatType = 1;
            if (tOrderType == 11)
                CombatType = 3;
            for (i = 0; i <= tList.counter; i++)
                AddUnit(tList.unr[i], tSide);
            regime = game.Data.UnitObj[tList.unr[0]].Regime;
            for (i = 0; i < game.Data.UnitObj.Length; i++)
            {
                if (game.Data.UnitObj[i].X == Target.x & game.Data.UnitObj[i].Y == Target.y & game.Data.UnitObj[i].Regime != regime)
                    AddUnit(i, 1 - tSide);
            }
        }

        // Attackers from more than one hex get 25% for each hex more in a land attack.
        public void SetConcentricBonus()
        {
            int i;
            SimpleList hexes = new SimpleList();
            for (i = 0; i <= ICounter; i++)
            {
                if (IList[i].IAttacker == 1 & Fighting(i))
                    hexes.Add(game.Data.UnitObj[UList[IList[i].IUlistNr].UNr].X * 1000 + game.Data.UnitObj[UList[IList[i].IUlistNr].UNr].Y, 1);
            }
            ConcentricHexes = hexes.Counter + 1;
            ConcentricBonus = 0;
            if (CombatType == 1 & ConcentricHexes > 1)
                ConcentricBonus = (ConcentricHexes - 1) * 25;
        }

        // Every fighting individual of a unit that is not stopped attacks Attacks times; in ranged fire only the
        // attackers' types with ArtRange > 0 fire. Each unit spends 10 action points.
        public void DoSteps()
        {
            int i;
            int a;
            for (i = 0; i <= ICounter; i++)
                IList[i].AttackCount = 0;
            for (i = 0; i <= ICounter; i++)
            {
                if (UList[IList[i].IUlistNr].UStopped == 0 & (CombatType == 1 | (IList[i].IAttacker == 1 & game.Data.SFTypeObj[IList[i].ISFType].ArtRange > 0)))
                {
                    for (a = 1; a <= game.Data.SFTypeObj[IList[i].ISFType].Attacks; a++)
                        Attack(i);
                }
            }
            for (i = 0; i <= UCounter; i++)
            {
                if (UList[i].UStopped == 0)
                    UList[i].UAp -= 10;
            }
        }

        // Fighting defenders outnumbered four to one by fighting attackers are broken through: they retreat.
        public void CheckBreakthrough()
        {
            int i;
            if (CountFighting(0) > 0 & CountFighting(1) >= 4 * CountFighting(0))
            {
                for (i = 0; i <= UCounter; i++)
                {
                    if (UList[i].UAttacker == 0)
                        Retreat(i, 1);
                }
            }
        }

        // Retreated defenders attacked from three hexes or more have no safe way out: they are killed.
        public void CheckSafeRetreat()
        {
            int i;
            for (i = 0; i <= ICounter; i++)
            {
                if (ConcentricHexes >= 3 & IList[i].IAttacker == 0 & IList[i].IRetreatMode == 1)
                    IList[i].IKilled = CombatRound;
            }
        }

        // A unit that has lost half its individuals retreats.
        public void CheckOrderlyUnitRetreat()
        {
            int i;
            for (i = 0; i <= UCounter; i++)
            {
                if (UnitCount(i, 1, 0) * 2 >= UnitCount(i, 0, 0))
                    Retreat(i, 1);
            }
        }

        // A unit of average readiness below 50 that has lost a quarter of its individuals panics and retreats.
        public void CheckPanicUnitRetreat()
        {
            int i;
            for (i = 0; i <= UCounter; i++)
            {
                if (UnitCount(i, 1, 0) * 4 >= UnitCount(i, 0, 0) & UnitCount(i, 0, 1) < 50 * UnitCount(i, 0, 0))
                    Retreat(i, 1);
            }
        }

        // A side outnumbered ten to one by the other side's fighting individuals surrenders (IRetreatMode 2).
        // The previews pass tPreview true; the stand-in never changes the scenario either way.
        public void CheckCapitulation(bool tPreview)
        {
            int side;
            int i;
            for (side = 0; side <= 1; side++)
            {
                if (CountFighting(side) > 0 & CountFighting(1 - side) >= 10 * CountFighting(side))
                {
                    for (i = 0; i <= UCounter; i++)
                    {
                        if (UList[i].UAttacker == side)
                            Retreat(i, 2);
                    }
                }
            }
        }

        // A unit out of action points stops attacking.
        public void CheckOutOfAP()
        {
            int i;
            for (i = 0; i <= UCounter; i++)
            {
                if (UList[i].UAp <= 0)
                    UList[i].UStopped = 1;
            }
        }

        private void AddUnit(int unr, int side)
        {
            int s;
            int q;
            UCounter++;
            Array.Resize(ref UList, UCounter + 1);
            UList[UCounter] = new CombatUnitClass();
            UList[UCounter].UNr = unr;
            UList[UCounter].UAttacker = side;
            UList[UCounter].UAp = game.HandyFunctionsObj.GetLowestAp(unr, false);
            for (s = 0; s < game.Data.UnitObj[unr].SFList.Length; s++)
            {
                for (q = 1; q <= game.Data.UnitObj[unr].SFList[s].Qty; q++)
                {
                    ICounter++;
                    Array.Resize(ref IList, ICounter + 1);
                    IList[ICounter] = new CombatIndividualClass();
                    IList[ICounter].ISFType = game.Data.UnitObj[unr].SFList[s].Type;
                    IList[ICounter].ISFNr = s;
                    IList[ICounter].IAttacker = side;
                    IList[ICounter].IUlistNr = UCounter;
                    IList[ICounter].ILisAmmoMod = 1f;
                }
            }
        }

        private void Attack(int att)
        {
            int i;
            int tg;
            int row;
            float value;
            float hp;
            SimpleList targets = new SimpleList();
            if (IList[att].IRetreated == 1 | (IList[att].IKilled > 0 & IList[att].IKilled < CombatRound))
                return;
            for (i = 0; i <= ICounter; i++)
            {
                if (Fighting(i) & IList[i].IAttacker != IList[att].IAttacker)
                    targets.Add(i, 1, 0, 0, 0, 0, 0, false);
            }
            if (targets.Counter == -1)
                return;
            tg = targets.Id[DrawMod.RandyNumber.Next(targets.Counter + 1)];
            CombatIndividualClass a = IList[att];
            CombatIndividualClass d = IList[tg];
            SFTypeClass aType = game.Data.SFTypeObj[a.ISFType];
            SFTypeClass dType = game.Data.SFTypeObj[d.ISFType];
            SFClass aSF = game.Data.UnitObj[UList[a.IUlistNr].UNr].SFList[a.ISFNr];
            SFClass dSF = game.Data.UnitObj[UList[d.IUlistNr].UNr].SFList[d.ISFNr];
            int simMod = game.EditObj.combatSim_percentageMod - 100;
            int attReport = AddReport(att, aType.Name + " => " + dType.Name);
            int tgReport = AddReport(tg, dType.Name + " <= " + aType.Name);

            value = a.IAttacker == 1 ? aType.AttackPower[dType.UnitGroup] : aType.AttackPowerDef[dType.UnitGroup];
            row = 0;
            value = Mod(attReport, tgReport, ref row, 0, "Landscape", game.Data.LandscapeTypeObj[game.Data.MapObj[0].HexObj[Target.x, Target.y].LandscapeType].CombatMod[aType.UnitGroup], value);
            if (a.IAttacker == 1)
            {
                value = Mod(attReport, tgReport, ref row, 0, "Concentric", ConcentricBonus, value);
                value = Mod(attReport, tgReport, ref row, 0, "Simulation", simMod, value);
            }
            value = Mod(attReport, tgReport, ref row, 0, "Readiness", aSF.Readiness - 100, value);
            value = Mod(attReport, tgReport, ref row, 0, "Experience", (aSF.Experience - 50) / 2, value);

            hp = d.IAttacker == 1 ? dType.HitPoints[aType.UnitGroup] : dType.HitPointsDef[aType.UnitGroup];
            row = 0;
            hp = Mod(attReport, tgReport, ref row, 3, "Entrenchment", d.IAttacker == 0 ? dSF.Entrenchment : 0, hp);
            if (d.IAttacker == 1)
                hp = Mod(attReport, tgReport, ref row, 3, "Simulation", simMod, hp);
            hp = Mod(attReport, tgReport, ref row, 3, "Readiness", dSF.Readiness - 100, hp);
            hp = Mod(attReport, tgReport, ref row, 3, "Experience", (dSF.Experience - 50) / 2, hp);

            a.AttackCount++;
            a.totalAttackCount++;
            if (DrawMod.RandyNumber.NextDouble() * (value + hp) < value)
                d.IKilled = CombatRound;
        }

        // Writes the modifier (label, percent) into row of column col of both reports; gives the modified value.
        private float Mod(int attReport, int tgReport, ref int row, int col, string label, int mod, float value)
        {
            string text = mod.ToString() + "%";
            if (mod > 0)
                text = "+" + text;
            RepCom[row, col, attReport] = label;
            RepCom[row, col + 1, attReport] = text;
            RepCom[row, col, tgReport] = label;
            RepCom[row, col + 1, tgReport] = text;
            row++;
            return value * (100 + mod) / 100f;
        }

        private int AddReport(int tFrom, string tTitle)
        {
            int k;
            int row;
            int col;
            int size;
            string[,,] com;
            RepCounter++;
            if (RepCounter >= RepFrom.Length)
            {
                size = RepFrom.Length * 2 + 16;
                Array.Resize(ref RepFrom, size);
                Array.Resize(ref RepType, size);
                Array.Resize(ref RepTitle, size);
                com = new string[31, 5, size];
                for (k = 0; k < size; k++)
                {
                    for (row = 0; row <= 30; row++)
                    {
                        for (col = 0; col <= 4; col++)
                            com[row, col, k] = k < RepCounter ? RepCom[row, col, k] : "";
                    }
                }
                RepCom = com;
            }
            RepFrom[RepCounter] = 10000 + tFrom;
            RepType[RepCounter] = 1;
            RepTitle[RepCounter] = tTitle;
            return RepCounter;
        }

        private bool Fighting(int i)
        {
            return IList[i].IKilled == 0 & IList[i].IRetreated == 0;
        }

        private int CountFighting(int side)
        {
            int i;
            int count = 0;
            for (i = 0; i <= ICounter; i++)
            {
                if (IList[i].IAttacker == side & Fighting(i))
                    count++;
            }
            return count;
        }

        // Over the individuals of unit u (only the killed ones with killed 1): their count, or with readiness 1 the
        // sum of their readiness.
        private int UnitCount(int u, int killed, int readiness)
        {
            int i;
            int count = 0;
            for (i = 0; i <= ICounter; i++)
            {
                if (IList[i].IUlistNr == u & IList[i].IKilled >= killed)
                    count += readiness == 1 ? game.Data.UnitObj[UList[u].UNr].SFList[IList[i].ISFNr].Readiness : 1;
            }
            return count;
        }

        // The fighting individuals of unit u leave the combat with retreat mode mode.
        private void Retreat(int u, int mode)
        {
            int i;
            for (i = 0; i <= ICounter; i++)
            {
                if (IList[i].IUlistNr == u & Fighting(i))
                {
                    IList[i].IRetreated = 1;
                    IList[i].IRetreatMode = mode;
                }
            }
        }
    }

    // A unit in a combat: UNr its number in Data.UnitObj, UAttacker its side, UAp its action points left,
    // UStopped 1 when it is out of action points.
    public class CombatUnitClass
    {
        public int UNr;
        public int UAttacker;
        public int UAp;
        public int UStopped;
    }

    // One individual of a subformation in a combat: ISFType its type, ISFNr its subformation in the unit,
    // IAttacker its side, IUlistNr its unit in UList; IKilled, IRetreated 1 when out of the fight, IRetreatMode
    // 1 retreat, 2 surrender; IAA is 0 (no air defence in the stand-in); ILisAmmoMod 1.0 is full ammunition.
    public class CombatIndividualClass
    {
        public int ISFType;
        public int ISFNr;
        public int IAttacker;
        public int IUlistNr;
        public int IKilled;
        public int IRetreated;
        public int IRetreatMode;
        public int IAA;
        public int AttackCount;
        public int totalAttackCount;
        public float ILisAmmoMod;
    }
}
