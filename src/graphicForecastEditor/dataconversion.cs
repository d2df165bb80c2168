/*
 * Copies per-station forecast series between a C_cityRes.GFE[,] grid, indexed by group i and
 * station slot j, and the station records in renvofen.micaps3.classGFE.c.arryStations. conversion1
 * reads each station's eFcstrest into the grid, conversion2 writes the grid back into eFcstrest,
 * and conversion3 reads the FcstRest series into a separate grid. All three walk the slots named
 * by C_cityRes.climatesimilitudenum, climatesimilitudestationnum and forecaststationID, find the
 * station by ID with a linear scan, and copy one entry per forecast step m.
 */
namespace graphicForecastEditor
{
    internal class dataconversion
    {
        /// <summary>
        /// Fills outdata in place; the grid must span climatesimilitudenum groups and the largest
        /// slot count, and each element's arrays must already hold at least as many entries as the
        /// matched station's eFcstrest, or an IndexOutOfRangeException stops the copy partway.
        /// </summary>
        public static void conversion1(C_cityRes.GFE[,] outdata)
        {
            int i;
            for (i = 0; i < C_cityRes.climatesimilitudenum; i++)
            {
                // Only the first climatesimilitudestationnum[i] slots of a group are visited; with
                // counts {3, 5} the loop covers 3 slots in group 0 and 5 in group 1, and later
                // slots keep whatever they held.
                int stationCount = C_cityRes.climatesimilitudestationnum[i];
                for (int j = 0; j < stationCount; j++)
                {
                    string stationId = C_cityRes.forecaststationID[i, j];
                    // The scan costs one ID comparison per station per slot: 8 slots against 2000
                    // stations is up to 16,000 comparisons per call.
                    for (int k = 0; k < renvofen.micaps3.classGFE.c.arryStations.Length; k++)
                    {
                        // Exact, case-sensitive string match; a slot whose ID matches no station
                        // is skipped and its entry in outdata is left unchanged.
                        if (renvofen.micaps3.classGFE.c.arryStations[k].ID == stationId)
                        {
                            // The step count comes from the station's own eFcstrest, so entries of
                            // the grid arrays beyond that length keep their old values.
                            for (int m = 0; m < renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest.Length; m++)
                            {
                                // ShiX goes through int.Parse, so a non-numeric step label throws
                                // FormatException after earlier steps and slots are already
                                // filled.
                                outdata[i, j].fcsttime[m] = int.Parse(renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].ShiX);
                                // The field pairs are kept exactly as written, including F12 from
                                // dd12, FF from dd, D12 from ff12 and DD from ff; conversion2 and
                                // conversion3 use the same pairs, so a change here must be made in
                                // all three to keep round trips exact.
                                outdata[i, j].F12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].dd12;
                                outdata[i, j].FF[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].dd;
                                outdata[i, j].D12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].ff12;
                                outdata[i, j].DD[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].ff;
                                outdata[i, j].N12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].totalCloud12;
                                outdata[i, j].NL[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].lowCloud;
                                outdata[i, j].NL12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].lowCloud12;
                                outdata[i, j].PP[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].pres;
                                outdata[i, j].R12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec12;
                                outdata[i, j].R24[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec24;
                                outdata[i, j].RH[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].rh;
                                outdata[i, j].RN[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Lrh;
                                outdata[i, j].RR[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec;
                                outdata[i, j].RX[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Hrh;
                                outdata[i, j].TN[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Ltemp;
                                outdata[i, j].TT[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].temp;
                                outdata[i, j].TX[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Htemp;
                                outdata[i, j].VV[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].visibility;
                                outdata[i, j].W12[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].wea12;
                                outdata[i, j].WW[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Wea;
                                outdata[i, j].NN[m] = renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].totalCloud;
                            }
                            // Stops at the first station with this ID, so a duplicate ID later in
                            // arryStations is never read.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes indata back into the matched stations' eFcstrest series, the inverse of
        /// conversion1: running conversion1 then conversion2 with no edits leaves the station
        /// values as they were. fcsttime is not written back, so step times stay as ShiX holds
        /// them.
        /// </summary>
        public static void conversion2(C_cityRes.GFE[,] indata)
        {
            int i;
            for (i = 0; i < C_cityRes.climatesimilitudenum; i++)
            {
                // If one station ID appears in two slots, both write the same eFcstrest, and the
                // slot visited last, in the higher group or later slot, wins.
                int stationCount = C_cityRes.climatesimilitudestationnum[i];
                for (int j = 0; j < stationCount; j++)
                {
                    string stationId = C_cityRes.forecaststationID[i, j];
                    for (int k = 0; k < renvofen.micaps3.classGFE.c.arryStations.Length; k++)
                    {
                        if (renvofen.micaps3.classGFE.c.arryStations[k].ID == stationId)
                        {
                            // Each indata array needs at least eFcstrest.Length entries; a shorter
                            // one throws IndexOutOfRangeException after earlier stations have
                            // already been overwritten, leaving the station data partly updated.
                            for (int m = 0; m < renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest.Length; m++)
                            {
                                // Each assignment mirrors the matching line in conversion1: dd12
                                // takes F12 here just as F12 took dd12 there.
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].dd12 = indata[i, j].F12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].dd = indata[i, j].FF[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].ff12 = indata[i, j].D12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].ff = indata[i, j].DD[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].totalCloud12 = indata[i, j].N12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].lowCloud = indata[i, j].NL[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].lowCloud12 = indata[i, j].NL12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].pres = indata[i, j].PP[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec12 = indata[i, j].R12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec24 = indata[i, j].R24[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].rh = indata[i, j].RH[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Lrh = indata[i, j].RN[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].prec = indata[i, j].RR[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Hrh = indata[i, j].RX[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Ltemp = indata[i, j].TN[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].temp = indata[i, j].TT[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Htemp = indata[i, j].TX[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].visibility = indata[i, j].VV[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].wea12 = indata[i, j].W12[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].Wea = indata[i, j].WW[m];
                                renvofen.micaps3.classGFE.c.arryStations[k].eFcstrest[m].totalCloud = indata[i, j].NN[m];
                            }
                            // As in conversion1, only the first station with a matching ID is
                            // written.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk and field pairs as conversion1 but sourced from FcstRest instead of eFcstrest,
        /// so readonlyoutdata holds a second series beside the one conversion1 fills; no method in
        /// this class writes FcstRest.
        /// </summary>
        public static void conversion3(C_cityRes.GFE[,] readonlyoutdata)
        {
            int i;
            for (i = 0; i < C_cityRes.climatesimilitudenum; i++)
            {
                int stationCount = C_cityRes.climatesimilitudestationnum[i];
                for (int j = 0; j < stationCount; j++)
                {
                    // Reads the same forecaststationID slots as the other methods, so
                    // readonlyoutdata[i, j] and outdata[i, j] refer to the same station.
                    string stationId = C_cityRes.forecaststationID[i, j];
                    for (int k = 0; k < renvofen.micaps3.classGFE.c.arryStations.Length; k++)
                    {
                        if (renvofen.micaps3.classGFE.c.arryStations[k].ID == stationId)
                        {
                            // The step count here is FcstRest.Length, which may differ from
                            // eFcstrest.Length for the same station, so each grid needs arrays
                            // long enough for the series it receives.
                            for (int m = 0; m < renvofen.micaps3.classGFE.c.arryStations[k].FcstRest.Length; m++)
                            {
                                // A non-numeric ShiX throws FormatException here too, leaving
                                // readonlyoutdata partly filled.
                                readonlyoutdata[i, j].fcsttime[m] = int.Parse(renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].ShiX);
                                readonlyoutdata[i, j].F12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].dd12;
                                readonlyoutdata[i, j].FF[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].dd;
                                readonlyoutdata[i, j].D12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].ff12;
                                readonlyoutdata[i, j].DD[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].ff;
                                readonlyoutdata[i, j].N12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].totalCloud12;
                                readonlyoutdata[i, j].NL[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].lowCloud;
                                readonlyoutdata[i, j].NL12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].lowCloud12;
                                readonlyoutdata[i, j].PP[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].pres;
                                readonlyoutdata[i, j].R12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].prec12;
                                readonlyoutdata[i, j].R24[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].prec24;
                                readonlyoutdata[i, j].RH[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].rh;
                                readonlyoutdata[i, j].RN[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].Lrh;
                                readonlyoutdata[i, j].RR[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].prec;
                                readonlyoutdata[i, j].RX[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].Hrh;
                                readonlyoutdata[i, j].TN[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].Ltemp;
                                readonlyoutdata[i, j].TT[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].temp;
                                readonlyoutdata[i, j].TX[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].Htemp;
                                readonlyoutdata[i, j].VV[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].visibility;
                                readonlyoutdata[i, j].W12[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].wea12;
                                readonlyoutdata[i, j].WW[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].Wea;
                                readonlyoutdata[i, j].NN[m] = renvofen.micaps3.classGFE.c.arryStations[k].FcstRest[m].totalCloud;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }
}
