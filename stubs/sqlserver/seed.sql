-- Seed for the stand-in ERP database: dates relative to today, year = this year; the comments say which job each order serves.
-- Head office = branch 1 "Centrala" (settings NumerCentrali = 1, NazwaCentrali = Centrala, Produkcja_PWSeria = PRD).
insert into cdn.Firma values (1, 'Firma Demo Sp. z o.o.');
insert into cdn.Centra values (1, 'Centrala', 'CEN', 1), (2, 'Kraków', 'KRA', 2), (3, 'Wrocław', 'WRO', 3);
insert into cdn.Operatorzy values (1, 'ADMIN', 'admin', 'Administrator'), (2, 'MAGAZYN', 'magazyn', 'Jan Magazynier');
insert into cdn.Magazyny values (1, 'PROD', 'Produkcja', 1), (2, 'MAG', 'Magazyn główny', 1), (3, 'KRA', 'Magazyn Kraków', 2),
  (4, 'WRO', 'Magazyn Wrocław', 3);
insert into cdn.KntKarty values (1, 'KOWALSKI', 'Jan Kowalski Usługi Dekarskie', 'Tarnów', 1, 1, 'PLN'),
  (2, 'ROOFTEC', 'Rooftec GmbH', 'Berlin', 1, 2, 'EUR'), (3, 'NOWAK', 'Nowak Budownictwo Sp. z o.o.', 'Kielce', 1, 1, 'PLN'),
  (4, 'DACHPOL', 'Dachpol s.c.', 'Kraków', 1, 1, 'PLN'), (5, 'BUDMAR', 'Budmar Sp. j.', 'Wrocław', 1, 1, 'PLN');

-- product code: BL.<SZEROKOSC S|W>.<MATERIAL>.<GATUNEK>.<HUTA>.<KOLOR>.<GRUBOSC>.<CYNK>.<MODEL>; coils KR.<same 7 parts>
insert into cdn.TwrKarty (Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Jm, Twr_Typ, Twr_Archiwalny, Twr_Zlom, Twr_KrKod, Twr_Kg, Twr_Waga,
  Twr_Mb, Twr_Cena) values
  (1, 'BL.S.PO.DX51D.ARC.R8017.050.Z275.MODENA', 'Blachodachówka Modena RAL8017 0,50', 'm2', 'B', 0, 0, 'KR.S.PO.DX51D.ARC.R8017.050', 4.3, 4.3, 0, 39),
  (2, 'BL.S.PO.DX51D.ARC.R3009.050.Z275.MODENA', 'Blachodachówka Modena RAL3009 0,50', 'm2', 'B', 0, 0, 'KR.S.PO.DX51D.ARC.R3009.050', 4.3, 4.3, 0, 41),
  (3, 'BL.S.OC.DX51D.TKS.ZN.050.Z275.T18', 'Blacha trapezowa T18 ocynk 0,50', 'm2', 'S', 0, 0, 'KR.S.OC.DX51D.TKS.ZN.050', 4.1, 4.1, 0.87, 28),
  (4, 'BL.S.PO.DX51D.ARC.R7016.050.Z275.T35', 'Blacha trapezowa T35 RAL7016 0,50', 'm2', 'S', 0, 0, 'KR.S.PO.DX51D.ARC.R7016.050', 4.3, 4.3, 0.96, 34),
  (5, 'BL.S.PO.DX51D.ARC.R8017.050.Z275.PLASKA', 'Blacha płaska RAL8017 0,50', 'm2', 'P', 0, 0, 'KR.S.PO.DX51D.ARC.R8017.050', 3.9, 3.9, 0, 31),
  (6, 'BL.S.PO.DX51D.ARC.R8017.050.Z275.WIATROWNICA', 'Obróbka wiatrownica RAL8017 2 m', 'szt', 'O', 0, 0, 'KR.S.PO.DX51D.ARC.R8017.050', 1.6, 1.6, 2, 45),
  (7, 'BL.W.PO.DX51D.ARC.R8017.050.Z275.WARSTWA', 'Blacha warstwowa z filcem RAL8017', 'm2', 'S', 0, 0, 'KR.W.PO.DX51D.ARC.R8017.050', 4.6, 4.9, 1.1, 52),
  (8, 'TW.WKRET.4.8X35', 'Wkręt farmerski 4,8x35', 'szt', 'T', 0, 0, '', 0, 0.01, 0, 0.35),
  (9, 'TW.RYNNA.125', 'Rynna 125 mm 3 m (wycofana)', 'szt', 'T', 1, 0, '', 0, 2.1, 3, 38),
  (10, 'ZL.STAL', 'Złom stalowy', 'kg', 'T', 0, 1, '', 0, 1, 0, 1.2),
  (11, 'ZL.ALU', 'Złom aluminiowy', 'kg', 'T', 0, 1, '', 0, 1, 0, 5.5),
  (20, 'KR.S.PO.DX51D.ARC.R8017.050.Z275', 'Krąg 1250 poliester RAL8017 0,50', 'kg', 'T', 0, 0, '', 0, 1, 0, 6.2),
  (21, 'KR.S.PO.DX51D.ARC.R3009.050.Z275', 'Krąg 1250 poliester RAL3009 0,50', 'kg', 'T', 0, 0, '', 0, 1, 0, 6.2),
  (22, 'KR.S.OC.DX51D.TKS.ZN.050.Z275', 'Krąg 1250 ocynk 0,50', 'kg', 'T', 0, 0, '', 0, 1, 0, 5.1),
  (23, 'KR.S.PO.DX51D.ARC.R7016.050.Z275', 'Krąg 1250 poliester RAL7016 0,50', 'kg', 'T', 0, 0, '', 0, 1, 0, 6.2),
  (24, 'KR.W.PO.DX51D.ARC.R8017.050.Z275', 'Krąg 1000 poliester RAL8017 0,50', 'kg', 'T', 0, 0, '', 0, 1, 0, 6.4),
  (25, 'KR.S.PO', 'Krąg domyślny 1250 poliester', 'kg', 'T', 0, 0, '', 0, 1, 0, 0),
  (26, 'KR.W.PO', 'Krąg domyślny 1000 poliester', 'kg', 'T', 0, 0, '', 0, 1, 0, 0),
  (27, 'KR.S.OC', 'Krąg domyślny 1250 ocynk', 'kg', 'T', 0, 0, '', 0, 1, 0, 0),
  (28, 'KR.NIEOKRESLONY', 'Surowiec nieokreślony', 'kg', 'T', 0, 0, '', 0, 1, 0, 0),
  (30, 'FIL.ANTYKOND', 'Filc antykondensacyjny', 'm2', 'T', 0, 0, '', 0, 0.2, 0, 4.5),
  (31, 'KLEJ.PU', 'Klej poliuretanowy', 'kg', 'T', 0, 0, '', 0, 1, 0, 18);
insert into cdn.TwrWarstwy values (7, 'FIL.ANTYKOND', 1.1, 'KLEJ.PU', 0.05);

-- orders: 1xx ZS (sales), 2xx ZW (internal, line n linked to the ZS line n of order gid-100)
insert into cdn.ZamNag (ZaN_GIDNumer, ZaN_Rodzaj, ZaN_Seria, ZaN_Numer, ZaN_Rok, ZaN_KntNumer, ZaN_CenNumer, ZaN_Stan,
  ZaN_DataWystawienia, ZaN_DataRealizacji, ZaN_DataPotwierdzenia, ZaN_Waluta, ZaN_MagZNumer, ZaN_MagDNumer)
select g, r, s, n, extract(year from current_date)::int, k, c, st, current_date - 2, current_date + d, current_date - 1, w, mz, md
from (values
  (101, 'ZS', 'CEN', 1, 1, 1, 3, 2, 'PLN', 2, 2),  (201, 'ZW', 'CEM', 1, 1, 1, 3, 2, 'PLN', 2, 2),   -- FS/PA: scrap + non-scrap
  (102, 'ZS', 'CEN', 2, 2, 1, 3, 4, 'EUR', 2, 2),  (202, 'ZW', 'CEM', 2, 2, 1, 3, 4, 'EUR', 2, 2),   -- FS 2037 WDT, EUR
  (104, 'ZS', 'CEN', 3, 3, 1, 3, 5, 'PLN', 1, 2),  (204, 'ZW', 'CEP', 1, 3, 1, 3, 5, 'PLN', 1, 2),   -- Rozlicz S + O
  (105, 'ZS', 'CEN', 4, 1, 1, 3, 6, 'PLN', 1, 2),  (205, 'ZW', 'CEP', 2, 1, 1, 3, 6, 'PLN', 1, 2),   -- Rozlicz B roof + P
  (106, 'ZS', 'CEN', 5, 3, 1, 5, 1, 'PLN', 1, 2),  (206, 'ZW', 'CEP', 3, 3, 1, 5, 1, 'PLN', 1, 2),   -- settled S, reservation
  (107, 'ZS', 'CEN', 6, 1, 1, 3, 7, 'PLN', 1, 2),  (207, 'ZW', 'CEP', 4, 1, 1, 3, 7, 'PLN', 1, 2),   -- layered, coil short
  (108, 'ZS', 'CEN', 7, 3, 1, 3, 3, 'PLN', 1, 2),  (208, 'ZW', 'CEP', 5, 3, 1, 3, 3, 'PLN', 1, 2),   -- manual reservation
  (109, 'ZS', 'CEN', 8, 1, 1, 51, -10, 'PLN', 1, 2), (209, 'ZW', 'CEP', 6, 1, 1, 51, -10, 'PLN', 1, 2), -- closed
  (111, 'ZS', 'KRA', 1, 4, 2, 3, 2, 'PLN', 3, 3),  (211, 'ZW', 'KRP', 1, 4, 2, 3, 2, 'PLN', 1, 3),   -- MMW: settled B roof
  (112, 'ZS', 'KRA', 2, 4, 2, 3, 3, 'PLN', 3, 3),  (212, 'ZW', 'KRP', 2, 4, 2, 3, 3, 'PLN', 1, 3),   -- MMW: S from free stock
  (121, 'ZS', 'WRO', 1, 5, 3, 3, 4, 'PLN', 4, 4),  (221, 'ZW', 'WRP', 1, 5, 3, 3, 4, 'PLN', 1, 4)    -- MMW: O from free stock
) v(g, r, s, n, k, c, st, d, w, mz, md);

insert into cdn.ZamElem (ZaE_GIDNumer, ZaE_GIDLp, ZaE_TwrNumer, ZaE_Ilosc, ZaE_IloscPozostala, ZaE_Cena, ZaE_CenaPodstawowa,
  ZaE_MagNumer, ZaE_NumerDachu)
select g, lp, t, q, case when g in (109, 209) then 0 else q end, c, cp, m, d from (values
  (101, 1, 10, 500, 1.2, 1.2, 2, 0), (101, 2, 8, 300, 0.35, 0.4, 2, 0),
  (102, 1, 8, 1000, 0.09, 0.1, 2, 0),
  (104, 1, 4, 50, 34, 36, 1, 0), (104, 2, 6, 10, 45, 45, 1, 0),
  (105, 1, 1, 4.4, 39, 42, 1, 1), (105, 2, 1, 4.4, 39, 42, 1, 1), (105, 3, 1, 2.75, 39, 42, 1, 1),
  (105, 4, 5, 2.5, 31, 31, 1, 2), (105, 5, 5, 2.5, 31, 31, 1, 2),
  (106, 1, 3, 60, 28, 30, 1, 0), (107, 1, 7, 40, 52, 55, 1, 0), (108, 1, 4, 20, 34, 36, 1, 0), (109, 1, 1, 4.4, 39, 42, 1, 1),
  (111, 1, 2, 2.75, 41, 44, 3, 1), (111, 2, 2, 2.75, 41, 44, 3, 1), (111, 3, 2, 4.4, 41, 44, 3, 1),
  (112, 1, 4, 30, 34, 36, 3, 0), (121, 1, 6, 20, 45, 45, 4, 0)
) v(g, lp, t, q, c, cp, m, d);
-- each ZW line copies its ZS line, takes its source warehouse from the ZW header and links to it
insert into cdn.ZamElem (ZaE_GIDNumer, ZaE_GIDLp, ZaE_TwrNumer, ZaE_Ilosc, ZaE_IloscPozostala, ZaE_Cena, ZaE_CenaPodstawowa,
  ZaE_MagNumer, ZaE_NumerDachu, ZaE_ZSNumer, ZaE_ZSLp)
select e.ZaE_GIDNumer + 100, e.ZaE_GIDLp, e.ZaE_TwrNumer, e.ZaE_Ilosc, e.ZaE_IloscPozostala, e.ZaE_Cena, e.ZaE_CenaPodstawowa,
  n.ZaN_MagZNumer, e.ZaE_NumerDachu, e.ZaE_GIDNumer, e.ZaE_GIDLp
from cdn.ZamElem e join cdn.ZamNag n on n.ZaN_GIDNumer = e.ZaE_GIDNumer + 100;
insert into cdn.ZamWymiary select g + z, lp, l, m2 from (values (105, 1, 4000, 4.4), (105, 2, 4000, 4.4), (105, 3, 2500, 2.75),
  (105, 4, 2000, 2.5), (105, 5, 2000, 2.5), (109, 1, 4000, 4.4), (111, 1, 2500, 2.75), (111, 2, 2500, 2.75), (111, 3, 4000, 4.4)
) v(g, lp, l, m2), (values (0), (100)) z(z);

-- settled production: PW 901/RW 902 for ZW 211 (roof by lengths), PW 903/RW 904 for ZW 206, PW 905 for the closed ZW 209
insert into cdn.TraNag (TrN_GIDTyp, TrN_GIDNumer, TrN_Seria, TrN_Numer, TrN_Rok, TrN_MagZNumer, TrN_MagDNumer, TrN_Opis, TrN_Stan,
  TrN_Data) select t, g, 'PRD', n, extract(year from current_date)::int, 1, 1, o, 2, current_date - d from (values
  (1617, 901, 1, 'ZW-1/KRP', 1), (1616, 902, 1, 'ZW-1/KRP', 1), (1617, 903, 2, 'ZW-3/CEP', 1), (1616, 904, 2, 'ZW-3/CEP', 1),
  (1617, 905, 3, 'ZW-6/CEP', 12)) v(t, g, n, o, d);
insert into cdn.Dostawy (Dst_GIDNumer, Dst_TwrNumer, Dst_MagNumer, Dst_Cecha, Dst_IloscPocz, Dst_Ilosc, Dst_Cena, Dst_TrnTyp,
  Dst_TrnNumer, Dst_TrnLp, Dst_ZamNumer, Dst_ZamLp, Dst_Data) select i, t, m, c, p, q, pr, tt, tn, tl, zn, zl, current_date - d from (values
  (501, 20, 1, 'K20-001', 3000, 3000, 6.2, 0, 0, 0, 0, 0, 40), (502, 20, 1, 'K20-002', 1500, 1500, 6.2, 0, 0, 0, 0, 0, 30),
  (503, 21, 1, 'K21-001', 2000, 1957.43, 6.2, 0, 0, 0, 0, 0, 40), (504, 22, 1, 'K22-001', 2500, 2254, 5.1, 0, 0, 0, 0, 0, 40),
  (505, 23, 1, 'K23-001', 1800, 1800, 6.2, 0, 0, 0, 0, 0, 20), (506, 24, 1, 'K24-001', 100, 100, 6.4, 0, 0, 0, 0, 0, 20),
  (507, 30, 1, '', 500, 500, 4.5, 0, 0, 0, 0, 0, 20), (508, 31, 1, '', 50, 50, 18, 0, 0, 0, 0, 0, 20),
  (510, 8, 2, '', 5000, 5000, 0.2, 0, 0, 0, 0, 0, 50), (511, 10, 2, '', 2000, 2000, 0.8, 0, 0, 0, 0, 0, 50),
  (512, 11, 2, '', 300, 300, 4, 0, 0, 0, 0, 0, 50), (513, 9, 2, '', 20, 20, 25, 0, 0, 0, 0, 0, 90),
  (514, 4, 1, '', 100, 100, 30, 0, 0, 0, 0, 0, 15), (515, 6, 1, '', 30, 30, 40, 0, 0, 0, 0, 0, 15),
  (516, 8, 3, '', 500, 500, 0.2, 0, 0, 0, 0, 0, 50),
  (520, 2, 1, '2500', 5.5, 5.5, 41, 1617, 901, 1, 211, 1, 1), (521, 2, 1, '4000', 4.4, 4.4, 41, 1617, 901, 2, 211, 3, 1),
  (522, 3, 1, '', 60, 60, 28, 1617, 903, 1, 206, 1, 1), (523, 1, 1, '4000', 4.4, 4.4, 39, 1617, 905, 1, 209, 1, 12)
) v(i, t, m, c, p, q, pr, tt, tn, tl, zn, zl, d);
insert into cdn.TraElem (TrE_GIDTyp, TrE_GIDNumer, TrE_GIDLp, TrE_TwrNumer, TrE_Ilosc, TrE_MagNumer, TrE_DstNumer, TrE_Cecha,
  TrE_ZamTyp, TrE_ZamNumer, TrE_ZamLp) values
  (1617, 901, 1, 2, 5.5, 1, 520, '2500', 960, 211, 1), (1617, 901, 2, 2, 4.4, 1, 521, '4000', 960, 211, 3),
  (1616, 902, 1, 21, 42.57, 1, 503, 'K21-001', 960, 211, 1), (1617, 903, 1, 3, 60, 1, 522, '', 960, 206, 1),
  (1616, 904, 1, 22, 246, 1, 504, 'K22-001', 960, 206, 1), (1617, 905, 1, 1, 4.4, 1, 523, '4000', 960, 209, 1);
insert into cdn.TraDst values (902, 1, 0, 503, 42.57), (904, 1, 0, 504, 246);
insert into cdn.ZWRozlicz (ZWR_Id, ZamNumer, ZamLp, ZamDach, ZamTwr, ZamTwrTyp, ZamIlosc, ZamFolia, ZamFilc, ZwR_MagKOD, ZwR_MagNumer,
  RWTyp, RWNumer, PWTYP, PWNumer, PWLp, OpeRozlicz, TSRozlicz, ZwR_IloscPalet, ZwR_CzasMin) values
  (1, 211, 1, 1, 2, 'B', 9.9, '', '', 'PROD', 1, 1616, 902, 1617, 901, 1, 1, current_date - 1, 1, 30),
  (2, 206, 1, 0, 3, 'S', 60, 'TAK', '', 'PROD', 1, 1616, 904, 1617, 903, 1, 1, current_date - 1, 1, 45);
insert into cdn.ZWPary (ZwP_ID, ZwP_ZWRId, ZwP_ZWIlosc, ZwP_SurGID, ZwP_SurDst, ZwP_SurCecha, ZwP_SurIlosc, ZwP_RWIlosc, ZwP_Ope,
  ZwP_RWNumer, ZwP_RwLp) values (1, 1, 9.9, 21, 503, 'K21-001', 42.57, 42.57, 1, 902, 1), (2, 2, 60, 22, 504, 'K22-001', 246, 246, 1, 904, 1);

-- reservations: head office orders reserve on the ZS line, branch orders on the ZW lines (per piece of a roof)
insert into cdn.Rezerwacje (Rez_GIDNumer, Rez_ZRDNumer, Rez_ZRDLp, Rez_TwrNumer, Rez_Ilosc) values
  (601, 106, 1, 3, 60), (602, 211, 1, 2, 2.75), (603, 211, 2, 2, 2.75), (604, 211, 3, 2, 4.4), (605, 108, 1, 4, 20), (606, 212, 1, 4, 30);
insert into cdn.Atrybuty (Atr_ObiTyp, Atr_ObiNumer, Atr_ObiLp, Atr_Klasa, Atr_Wartosc) values
  (960, 201, 0, 'IloscKopii', '1'), (960, 202, 0, 'IloscKopii', '1'), (960, 206, 0, 'IloscKopii', '1'),
  (960, 206, 0, 'StatusProdukcja', 'wydrukowane'), (960, 211, 0, 'IloscKopii', '2'), (960, 211, 0, 'StatusProdukcja', 'wydrukowane'),
  (960, 212, 0, 'IloscKopii', '1'), (960, 221, 0, 'IloscKopii', '1'), (960, 205, 0, 'Folia', 'TAK'), (960, 205, 0, 'Filc', 'TAK');

-- FS job: an advance invoice (1824) to the sales order ZS 101, settled on its final invoice (ZaliczkoweForm)
insert into cdn.TraNag (TrN_GIDTyp, TrN_GIDNumer, TrN_Seria, TrN_Numer, TrN_Rok, TrN_KntNumer, TrN_Stan, TrN_Data)
  values (1824, 906, 'CEN', 1, extract(year from current_date)::int, 1, 2, current_date - 5);
insert into cdn.TraElem (TrE_GIDTyp, TrE_GIDNumer, TrE_GIDLp, TrE_TwrNumer, TrE_Ilosc, TrE_Cena, TrE_ZamTyp, TrE_ZamNumer, TrE_ZamLp)
  values (1824, 906, 1, 8, 100, 0.5, 960, 101, 2);

-- pallets: the product added to documents (stock in MAG for sales, in PROD for transfers); the settled lines of ZW 211 and
-- ZW 206 still have their pallet to settle
insert into cdn.TwrKarty (Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Jm, Twr_Typ, Twr_Archiwalny, Twr_Zlom, Twr_KrKod, Twr_Kg, Twr_Waga,
  Twr_Mb, Twr_Cena) values (40, 'PAL.EURO', 'Paleta EURO 1200x800', 'szt', 'T', 0, 0, '', 0, 25, 0, 35);
insert into cdn.Dostawy (Dst_GIDNumer, Dst_TwrNumer, Dst_MagNumer, Dst_IloscPocz, Dst_Ilosc, Dst_Cena, Dst_Data) values
  (530, 40, 2, 100, 100, 35, current_date - 60), (531, 40, 1, 50, 50, 35, current_date - 60);
update cdn.ZWRozlicz set ZwR_IloscPaletDoRozl = ZwR_IloscPalet where ZWR_Id in (1, 2);

-- Rozlicz (RozliczForm, dsZW.UstawFolie): protective foil RAL/MAT and felt used by production, in metres, stock in PROD
insert into cdn.TwrKarty (Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Jm, Twr_Typ, Twr_Waga, Twr_Cena) values
  (45, 'FOLIA.RAL', 'Folia ochronna do blach RAL', 'mb', 'T', 0.01, 0.3), (46, 'FOLIA.MAT', 'Folia ochronna do blach matowych', 'mb', 'T', 0.01, 0.35),
  (47, 'FILC', 'Filc antykondensacyjny na blachę (mb)', 'mb', 'T', 0.2, 2.5);
insert into cdn.Dostawy (Dst_GIDNumer, Dst_TwrNumer, Dst_MagNumer, Dst_IloscPocz, Dst_Ilosc, Dst_Cena, Dst_Data) values
  (545, 45, 1, 2000, 2000, 0.3, current_date - 20), (546, 46, 1, 1000, 1000, 0.35, current_date - 20),
  (547, 47, 1, 500, 500, 2.5, current_date - 20);
