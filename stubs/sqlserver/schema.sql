create schema cdn;
-- Stand-in for the ERP's database (PostgreSQL 15): only what PulpitLogistyka's SQL and the cdn_api stand-in use.
-- Orders (ZW internal, ZS sales) and their lines share one table pair, GIDTyp 960. Head office = Centra 1.
-- Deliveries (stock) GIDTyp 160. Documents: 1603 MMW, 2033 FS, 2034 PA, 2037 FSE, 1616 RW, 1617 PW.

create table cdn.Firma (Frm_GIDNumer int primary key, Frm_Nazwa varchar(100) not null default '');
create table cdn.Centra (Cen_GIDNumer int primary key, Cen_Nazwa varchar(60) not null, Cen_Seria varchar(10) not null default '',
  Cen_BankID int not null default 0);
create table cdn.Operatorzy (Ope_GIDNumer int primary key, Ope_Ident varchar(30) not null unique,
  Ope_Haslo varchar(60) not null default '', Ope_Nazwisko varchar(60) not null default '');
-- attributes of orders (ObiTyp 960, ObiLp 0) and of document elements (ObiTyp = document type, ObiLp = element lp)
create table cdn.Atrybuty (Atr_Id serial primary key, Atr_ObiTyp int not null, Atr_ObiNumer int not null,
  Atr_ObiLp int not null default 0, Atr_Klasa varchar(60) not null, Atr_Wartosc varchar(255) not null default '',
  unique (Atr_ObiTyp, Atr_ObiNumer, Atr_ObiLp, Atr_Klasa));
-- print and document-window requests recorded by the cdn_api stand-in
create table cdn.XLWydruki (Wyd_Id serial primary key, Wyd_Sesja int, Wyd_Raport varchar(255), Wyd_Filtr varchar(1000),
  Wyd_TS timestamp default now());
create table cdn.Magazyny (Mag_GIDNumer int primary key, Mag_Kod varchar(20) not null unique, Mag_Nazwa varchar(60) not null default '',
  Mag_CenNumer int not null references cdn.Centra);
-- Knt_ExpoKraj: 1 domestic, 2 EU, 3 export
create table cdn.KntKarty (Knt_GIDNumer int primary key, Knt_Akronim varchar(40) not null unique, Knt_Nazwa varchar(120) not null default '',
  Knt_Miasto varchar(60) not null default '', Knt_Status int not null default 1, Knt_ExpoKraj int not null default 1,
  Knt_Waluta varchar(3) not null default 'PLN');
-- Twr_Typ: B roof sheets (m2, cut in pieces), S sheets, P flat sheets (pieces), O flashings, T goods/raw material.
-- Twr_Kg kg of coil per unit, Twr_Waga weight per unit, Twr_Mb running metres per unit, Twr_KrKod coil code prefix.
create table cdn.TwrKarty (Twr_GIDNumer int primary key, Twr_Kod varchar(60) not null unique, Twr_Nazwa varchar(120) not null default '',
  Twr_Jm varchar(10) not null default 'szt', Twr_Typ varchar(1) not null default 'T', Twr_Archiwalny int not null default 0,
  Twr_Zlom int not null default 0, Twr_PrzelicznikPS int not null default 1, Twr_KrKod varchar(60) not null default '',
  Twr_Kg numeric(15,4) not null default 0, Twr_Waga numeric(15,4) not null default 0, Twr_Mb numeric(15,4) not null default 0,
  Twr_Cena numeric(15,2) not null default 0);
-- extra raw materials of layered products (setting Query_Rozliczanie_DodSurTwr reads it)
create table cdn.TwrWarstwy (Twr_GIDNumer int primary key references cdn.TwrKarty, Sur2_Kod varchar(60) not null default '',
  Sur2_PrzelicznikMb numeric(15,4) not null default 0, Sur3_Kod varchar(60) not null default '',
  Sur3_PrzelicznikMb numeric(15,4) not null default 0);

-- Orders. ZaN_Stan: 3/5 open, 51 closed. ZaN_MagZNumer/ZaN_MagDNumer source/target warehouse (lines carry their own source).
create table cdn.ZamNag (ZaN_GIDTyp int not null default 960, ZaN_GIDNumer int primary key,
  ZaN_Rodzaj varchar(2) not null check (ZaN_Rodzaj in ('ZW', 'ZS')), ZaN_Seria varchar(10) not null, ZaN_Numer int not null,
  ZaN_Rok int not null, ZaN_NumerPelny varchar(40) generated always as
    (ZaN_Rodzaj || '-' || ZaN_Numer::text || '/' || lpad((ZaN_Rok % 100)::text, 2, '0') || '/' || ZaN_Seria) stored,
  ZaN_KntNumer int not null references cdn.KntKarty, ZaN_CenNumer int not null references cdn.Centra,
  ZaN_Stan int not null default 3, ZaN_DataWystawienia timestamp not null default current_date,
  ZaN_DataRealizacji timestamp not null default current_date, ZaN_DataPotwierdzenia timestamp not null default current_date,
  ZaN_Waluta varchar(3) not null default 'PLN', ZaN_MagZNumer int references cdn.Magazyny, ZaN_MagDNumer int references cdn.Magazyny,
  ZaN_OpeNumer int not null default 1);
-- Lines. A B/P roof is several lines (pieces) with one ZaE_NumerDachu > 0. ZW lines name their ZS line (ZaE_ZSNumer/ZaE_ZSLp).
create table cdn.ZamElem (ZaE_GIDNumer int not null references cdn.ZamNag on delete cascade, ZaE_GIDLp int not null,
  ZaE_TwrNumer int not null references cdn.TwrKarty, ZaE_Ilosc numeric(15,4) not null, ZaE_IloscPozostala numeric(15,4) not null,
  ZaE_Cena numeric(15,2) not null default 0, ZaE_CenaPodstawowa numeric(15,2) not null default 0,
  ZaE_MagNumer int references cdn.Magazyny, ZaE_NumerDachu int not null default 0, ZaE_ZSNumer int not null default 0,
  ZaE_ZSLp int not null default 0, primary key (ZaE_GIDNumer, ZaE_GIDLp));
-- the piece of a B/P line: length in mm and area in m2
create table cdn.ZamWymiary (ZaW_GIDNumer int not null, ZaW_GIDLp int not null, ZaW_Dlugosc int not null, ZaW_M2 numeric(15,4) not null,
  primary key (ZaW_GIDNumer, ZaW_GIDLp), foreign key (ZaW_GIDNumer, ZaW_GIDLp) references cdn.ZamElem on delete cascade);
-- reservations of order lines (Rez_ZRDNumer/Rez_ZRDLp); dates as ERP day numbers (int)
create table cdn.Rezerwacje (Rez_GIDTyp int not null default 2600, Rez_GIDNumer int generated by default as identity (start 1000) primary key,
  Rez_ZRDTyp int not null default 960, Rez_ZRDNumer int not null, Rez_ZRDLp int not null, Rez_TwrNumer int not null default 0,
  Rez_Ilosc numeric(15,4) not null default 0, Rez_Typ int not null default 0, Rez_DataWaznosci int not null default 0,
  Rez_DataRezerwacji int not null default 0, Rez_DstNumer int not null default 0, Rez_MagNumer int not null default 0);
-- deliveries = stock: Dst_Ilosc is what remains; the PW (Dst_TrnTyp/Numer/Lp) and order line (Dst_ZamNumer/Lp) they came from
create table cdn.Dostawy (Dst_GIDTyp int not null default 160, Dst_GIDNumer int generated by default as identity (start 1000) primary key,
  Dst_TwrNumer int not null references cdn.TwrKarty, Dst_MagNumer int not null references cdn.Magazyny,
  Dst_Cecha varchar(40) not null default '', Dst_IloscPocz numeric(15,4) not null, Dst_Ilosc numeric(15,4) not null,
  Dst_Cena numeric(15,2) not null default 0, Dst_TrnTyp int not null default 0, Dst_TrnNumer int not null default 0,
  Dst_TrnLp int not null default 0, Dst_ZamNumer int not null default 0, Dst_ZamLp int not null default 0,
  Dst_Data timestamp not null default now());

-- Documents. TrN_Stan: 1 open (being written), 2 closed. TrN_OdwrObc 1 = reverse charge.
create table cdn.TraNag (TrN_GIDTyp int not null, TrN_GIDNumer int generated by default as identity (start 1000) primary key,
  TrN_Seria varchar(20) not null default '', TrN_Numer int not null, TrN_Rok int not null,
  TrN_NumerPelny varchar(50) generated always as ((case TrN_GIDTyp when 1603 then 'MMW' when 2033 then 'FS' when 2034 then 'PA'
    when 2037 then 'FSE' when 1616 then 'RW' when 1617 then 'PW' else 'DOK' end) || '-' || TrN_Numer::text || '/'
    || lpad((TrN_Rok % 100)::text, 2, '0') || coalesce('/' || nullif(TrN_Seria, ''), '')) stored,
  TrN_KntNumer int not null default 0, TrN_MagZNumer int not null default 0, TrN_MagDNumer int not null default 0,
  TrN_Opis varchar(2000) not null default '', TrN_ExpoNorm int not null default 0, TrN_Waluta varchar(3) not null default 'PLN',
  TrN_Zwiazane varchar(500) not null default '', TrN_ZamTyp int not null default 0, TrN_KarNumer int not null default 0,
  TrN_OdwrObc int not null default 0, TrN_Stan int not null default 1, TrN_Sesja int not null default 0,
  TrN_Data timestamp not null default now());
-- TrE_Ilosc = the element's quantity plus its sub-elements'
create table cdn.TraElem (TrE_GIDTyp int not null, TrE_GIDNumer int not null references cdn.TraNag on delete cascade,
  TrE_GIDLp int not null, TrE_TwrNumer int not null references cdn.TwrKarty, TrE_Ilosc numeric(15,4) not null default 0,
  TrE_Cena numeric(15,2) not null default 0, TrE_CenaP numeric(15,2) not null default 0, TrE_MagNumer int not null default 0,
  TrE_DstNumer int not null default 0, TrE_Cecha varchar(40) not null default '', TrE_ZamTyp int not null default 0,
  TrE_ZamNumer int not null default 0, TrE_ZamLp int not null default 0, TrE_Zlom int not null default 0,
  TrE_FlagaVat int not null default 1, TrE_StawkaPod numeric(5,2) not null default 23, TrE_Vat varchar(5) not null default '23',
  primary key (TrE_GIDNumer, TrE_GIDLp));
create table cdn.TraSElem (TrS_GIDNumer int not null, TrS_GIDLp int not null, TrS_SubLp int not null,
  TrS_Ilosc numeric(15,4) not null, TrS_MagNumer int not null default 0, TrS_DstNumer int not null default 0,
  TrS_Cecha varchar(40) not null default '', TrS_ZamTyp int not null default 0, TrS_ZamNumer int not null default 0,
  TrS_ZamLp int not null default 0, primary key (TrS_GIDNumer, TrS_GIDLp, TrS_SubLp),
  foreign key (TrS_GIDNumer, TrS_GIDLp) references cdn.TraElem on delete cascade);
-- stock drawn from deliveries by document elements (TrD_SubLp 0 = the element itself)
create table cdn.TraDst (TrD_GIDNumer int not null references cdn.TraNag on delete cascade, TrD_GIDLp int not null,
  TrD_SubLp int not null default 0, TrD_DstNumer int not null references cdn.Dostawy, TrD_Ilosc numeric(15,4) not null);

-- production settlement of an order line (DodajZWProukcja, RozliczForm)
create table cdn.ZWRozlicz (ZWR_Id int generated by default as identity (start 1000) primary key, ZamTyp int not null default 960,
  ZamNumer int not null, ZamLp int not null, ZamDach int not null default 0, ZamTwr int not null default 0,
  ZamTwrTyp varchar(1) not null default '', ZamIlosc numeric(15,4) not null default 0, ZamFolia varchar(40) not null default '',
  ZamFilc varchar(40) not null default '', PrcProd int not null default 0, PrcProdTyp int not null default 0,
  ZwR_Status int not null default 0, ZwR_MagKOD varchar(20) not null default '', ZwR_MagNumer int not null default 0,
  RWTyp int not null default 0, RWNumer int not null default 0, PWTYP int not null default 0, PWNumer int not null default 0,
  PWLp int not null default 0, OpeRozlicz int not null default 0, TSRozlicz timestamp, ZwR_FilcMb numeric(15,4) not null default 0,
  ZwR_FoliaRalMb numeric(15,4) not null default 0, ZwR_FoliaMatMb numeric(15,4) not null default 0,
  ZwR_IloscPalet int not null default 0, ZwR_IloscPaletDoRozl int not null default 0, ZwR_CzasMin int not null default 0,
  ZwR_KolkiIlosc int not null default 0, ZwR_KolkiDlugosc int not null default 0, ZwR_Gwarancja varchar(40) not null default '',
  ZwR_TS timestamp not null default now());
-- raw material (coil delivery) paired with a settled order line
create table cdn.ZWPary (ZwP_ID int generated by default as identity (start 1000) primary key, ZwP_ZWRId int not null,
  ZwP_ZWIlosc numeric(15,4) not null default 0, ZwP_SurGID int not null default 0, ZwP_SurDst int not null default 0,
  ZwP_SurCecha varchar(40) not null default '', ZwP_SurIlosc numeric(15,4) not null default 0,
  ZwP_RWIlosc numeric(15,4) not null default 0, ZwP_KoniecKregu int not null default 0, ZwP_RWNumer int not null default 0,
  ZwP_RwLp int not null default 0, ZwP_RwSubLp int not null default 0, ZwP_Ope int not null default 0,
  ZwP_TS timestamp not null default now());

-- ===== views =====
-- every order line with its group: the lines of one B/P roof form one group (grp = its lowest lp), others are their own
create view cdn.ZamGrupy as
select e.ZaE_GIDNumer gid, e.ZaE_GIDLp lp, case when t.Twr_Typ in ('B', 'P') and e.ZaE_NumerDachu > 0
  then min(e.ZaE_GIDLp) over (partition by e.ZaE_GIDNumer, e.ZaE_NumerDachu, t.Twr_Typ in ('B', 'P')) else e.ZaE_GIDLp end grp
from cdn.ZamElem e join cdn.TwrKarty t on t.Twr_GIDNumer = e.ZaE_TwrNumer;

-- one row per line group: sums, plus the group's first line, header, product, customer, branch, warehouses
create view cdn.ZamWiersze as
with a as (select g.gid, g.grp, sum(e.ZaE_Ilosc) ilosc, sum(e.ZaE_IloscPozostala) pozostala,
    sum(e.ZaE_Ilosc * t.Twr_Waga)::numeric(15,4) waga, sum(coalesce(d.ZaW_Dlugosc / 1000.0, e.ZaE_Ilosc * t.Twr_Mb))::numeric(15,4) mb, count(*)::int lpy, min(d.ZaW_Dlugosc) mindl,
    max(d.ZaW_Dlugosc) maxdl
  from cdn.ZamGrupy g join cdn.ZamElem e on e.ZaE_GIDNumer = g.gid and e.ZaE_GIDLp = g.lp
  join cdn.TwrKarty t on t.Twr_GIDNumer = e.ZaE_TwrNumer
  left join cdn.ZamWymiary d on d.ZaW_GIDNumer = g.gid and d.ZaW_GIDLp = g.lp group by g.gid, g.grp)
select a.*, n.*, e.*, t.*, k.*, c.*, mz.Mag_Kod magzkod, md.Mag_Kod magdkod, zg.grp zsgrp
from a join cdn.ZamNag n on n.ZaN_GIDNumer = a.gid join cdn.ZamElem e on e.ZaE_GIDNumer = a.gid and e.ZaE_GIDLp = a.grp
join cdn.TwrKarty t on t.Twr_GIDNumer = e.ZaE_TwrNumer join cdn.KntKarty k on k.Knt_GIDNumer = n.ZaN_KntNumer
join cdn.Centra c on c.Cen_GIDNumer = n.ZaN_CenNumer left join cdn.Magazyny mz on mz.Mag_GIDNumer = e.ZaE_MagNumer
left join cdn.Magazyny md on md.Mag_GIDNumer = n.ZaN_MagDNumer
left join cdn.ZamGrupy zg on zg.gid = e.ZaE_ZSNumer and zg.lp = e.ZaE_ZSLp;

-- documents linked to order line groups through their elements or sub-elements
create view cdn.TraLinki as
select n.TrN_GIDTyp, n.TrN_GIDNumer, n.TrN_NumerPelny, g.gid, g.grp
from (select TrE_GIDNumer nr, TrE_ZamNumer zn, TrE_ZamLp zl from cdn.TraElem
      union select TrS_GIDNumer, TrS_ZamNumer, TrS_ZamLp from cdn.TraSElem) l
join cdn.TraNag n on n.TrN_GIDNumer = l.nr join cdn.ZamGrupy g on g.gid = l.zn and g.lp = l.zl;

-- the order lists: ZWPanel2 one row per ZW line group (with its ZS line), ZSPanel one row per ZS line group (with a ZW line)
do $do$
declare
  q text := $q$ select 1 Znaczenia, coalesce(%1$s.ilosc, 0) Ilosc,
  coalesce(w.gid, 0) ZW_GIDNumer, coalesce(w.ZaN_NumerPelny, '') ZW_NumerPelny, coalesce(w.ZaN_Seria, '') ZW_Seria,
  coalesce(w.ZaN_Rok, 0) ZW_Rok, coalesce(extract(month from w.ZaN_DataWystawienia)::int, 0) ZW_Miesiac,
  coalesce(w.ZaN_DataWystawienia, %1$s.ZaN_DataWystawienia) ZW_Wystawienie,
  coalesce(w.ZaN_DataRealizacji, %1$s.ZaN_DataRealizacji) ZW_Realizacja,
  coalesce(w.ZaN_DataPotwierdzenia, %1$s.ZaN_DataPotwierdzenia) ZW_Potwierdzenie,
  coalesce(w.waga, 0) ZW_Waga, coalesce(w.Twr_Kg, 0) ZW_Kg, coalesce(w.mb, 0) ZW_MB, coalesce(w.ZaE_TwrNumer, 0) ZW_TwrNumer,
  coalesce(w.pozostala, 0) ZW_IloscPozostala, coalesce(w.ilosc, 0) ZW_IloscZam, coalesce(w.ZaE_NumerDachu, 0) ZW_NumerDachu,
  coalesce(w.mindl, 0) ZW_MinDlugosc, coalesce(w.maxdl, 0) ZW_MaxDlugosc, coalesce(w.grp, 0) ZW_Lp, coalesce(w.lpy, 0) ZW_IloscLp,
  coalesce(wr.Rez_GIDTyp, 0) ZW_RezGIDTyp, coalesce(wr.Rez_GIDNumer, 0) ZW_RezGIDNumer, coalesce(wr.Rez_DstNumer, 0) ZW_RezDstNumer,
  coalesce(w.ZaN_Stan, 0) ZW_Stan, coalesce(w.magzkod, '') ZW_MAG_Z_Kod, coalesce(w.ZaE_MagNumer, 0) ZW_MAG_Z_GIDNumer,
  coalesce(w.magdkod, '') ZW_MAG_D_Kod, coalesce(w.ZaN_MagDNumer, 0) ZW_MAG_D_GIDNumer,
  coalesce(s.gid, 0) ZS_GIDNumer, coalesce(s.ZaN_NumerPelny, '') ZS_NumerPelny, coalesce(s.ZaN_Seria, '') ZS_Seria,
  coalesce(s.ZaN_Rok, 0) ZS_Rok, coalesce(s.ZaN_DataWystawienia, %1$s.ZaN_DataWystawienia) ZS_Wystawienie,
  coalesce(s.ZaN_DataRealizacji, %1$s.ZaN_DataRealizacji) ZS_Realizacja,
  coalesce(s.ZaN_DataPotwierdzenia, %1$s.ZaN_DataPotwierdzenia) ZS_Potwierdzenie, coalesce(s.ZaN_Stan, 0) ZS_Stan,
  coalesce(s.grp, 0) ZS_Lp, coalesce(s.grp, 0) ZS_GIDLp, coalesce(s.ZaE_TwrNumer, 0) ZS_TwrNumer,
  coalesce(s.pozostala, 0) ZS_IloscPozostala, coalesce(s.ilosc, 0) ZS_IloscZam, coalesce(s.ZaE_Cena, 0) ZS_Cena,
  coalesce(s.ZaE_CenaPodstawowa, 0) ZS_CenaPodstawowa, coalesce(s.ZaN_Waluta, %1$s.ZaN_Waluta) ZS_Waluta,
  coalesce(sr.Rez_GIDTyp, 0) ZS_RezGIDTyp, coalesce(sr.Rez_GIDNumer, 0) ZS_RezGIDNumer, coalesce(sr.Rez_DstNumer, 0) ZS_RezDstNumer,
  coalesce(s.ZaE_NumerDachu, 0) ZS_NumerDachu, coalesce(w.gid, 0) ZS_ZWGIDNumer, coalesce(s.ZaE_MagNumer, 0) ZS_MagNumer,
  coalesce(s.magzkod, '') ZS_MAG_Kod,
  %1$s.Twr_Kod, %1$s.Twr_Nazwa, %1$s.Twr_Jm, %1$s.Twr_Typ, %1$s.Twr_Archiwalny, %1$s.Twr_Zlom, %1$s.Twr_PrzelicznikPS,
  %1$s.Twr_KrKod, %1$s.Twr_Typ TwrTyp, %1$s.Knt_Akronim Knt_Kod, %1$s.Knt_Miasto, %1$s.Knt_Nazwa, %1$s.Knt_GIDNumer,
  %1$s.Knt_Status, %1$s.Knt_ExpoKraj, %1$s.Cen_Nazwa FIlia_Nazwa, %1$s.Cen_GIDNumer Filia_ID,
  coalesce(fs.TrN_GIDTyp, 0) ZS_Trn_GIDTyp, coalesce(fs.TrN_GIDNumer, 0) ZS_Trn_GIDNumer, coalesce(fs.TrN_NumerPelny, '') ZS_Trn_NumerPelny,
  coalesce(mm.TrN_GIDNumer, 0) MMW_GIDNumer, coalesce(mm.TrN_NumerPelny, '') MMW_NumerPelny,
  coalesce(zr.ZWR_Id, 0) ZWR_Id, coalesce(zr.ZamIlosc, 0) ZWR_ZamIlosc, coalesce(zr.ZwR_IloscPalet, 0) ZWR_SumaPalet,
  coalesce(pw.TrN_GIDNumer, 0) PW_GIDNumer, coalesce(pw.TrN_GIDNumer, 0) PWGID, coalesce(pw.TrN_NumerPelny, '') PW_NumerPelny,
  coalesce(zr.PWLp, 0) PW_GIDLp, coalesce(rw.TrN_GIDNumer, 0) RW_GIDNumer, coalesce(rw.TrN_NumerPelny, '') RW_NumerPelny,
  coalesce(pd.Dst_GIDNumer, 0) PW_DST_GIDNumer, coalesce(pd.Dst_Cecha, '') PW_DST_Cecha, coalesce(pd.Dst_MagNumer, 0) PW_Mag_GIDNumer,
  '' PC_PcNumerPelny, 0 PC_PcGIDNumer, 0 PC_PcStan, '' PC_PcEAN, '' PC_WysNumerPelny, 0 PC_WysGIDNumer, 0 PC_WysStan,
  '' PC_WysEAN, '' PC_WysList,
  coalesce(a.status, '') A_ZW_StatusProdukcja, coalesce(a.folia, '') A_ZW_Folia, coalesce(a.filc, '') A_ZW_Filc,
  case when a.kopie ~ '^ *[0-9]+([.,][0-9]*)? *$' then trunc(replace(a.kopie, ',', '.')::numeric)::int else 0 end A_ZW_IloscKopii
  from %2$s
  left join lateral (select * from cdn.Rezerwacje r where r.Rez_ZRDNumer = w.gid and r.Rez_ZRDLp = w.grp
    order by r.Rez_GIDNumer limit 1) wr on true
  left join lateral (select * from cdn.Rezerwacje r where r.Rez_ZRDNumer = s.gid and r.Rez_ZRDLp = s.grp
    order by r.Rez_GIDNumer limit 1) sr on true
  left join lateral (select * from cdn.TraLinki l where l.TrN_GIDTyp in (2033, 2034, 2037) and ((l.gid = w.gid and l.grp = w.grp)
    or (l.gid = s.gid and l.grp = s.grp)) order by l.TrN_GIDNumer desc limit 1) fs on true
  left join lateral (select * from cdn.TraLinki l where l.TrN_GIDTyp = 1603 and ((l.gid = w.gid and l.grp = w.grp)
    or (l.gid = s.gid and l.grp = s.grp)) order by l.TrN_GIDNumer desc limit 1) mm on true
  left join lateral (select r.* from cdn.ZWRozlicz r join cdn.ZamGrupy g on g.gid = r.ZamNumer and g.lp = r.ZamLp
    where g.gid = w.gid and g.grp = w.grp order by r.ZWR_Id desc limit 1) zr on true
  left join cdn.TraNag pw on pw.TrN_GIDNumer = zr.PWNumer and pw.TrN_GIDTyp = 1617
  left join cdn.TraNag rw on rw.TrN_GIDNumer = zr.RWNumer and rw.TrN_GIDTyp = 1616
  left join lateral (select case when count(*) = 1 then min(d.Dst_GIDNumer) end Dst_GIDNumer,
    case when count(*) = 1 then min(d.Dst_Cecha) end Dst_Cecha, min(d.Dst_MagNumer) Dst_MagNumer
    from cdn.Dostawy d join cdn.ZamGrupy g on g.gid = d.Dst_ZamNumer and g.lp = d.Dst_ZamLp
    where d.Dst_TrnTyp = 1617 and d.Dst_TrnNumer = pw.TrN_GIDNumer and g.gid = w.gid and g.grp = w.grp) pd on true
  left join lateral (select max(Atr_Wartosc) filter (where Atr_Klasa = 'IloscKopii') kopie,
    max(Atr_Wartosc) filter (where Atr_Klasa = 'StatusProdukcja') status, max(Atr_Wartosc) filter (where Atr_Klasa = 'Folia') folia,
    max(Atr_Wartosc) filter (where Atr_Klasa = 'Filc') filc
    from cdn.Atrybuty where Atr_ObiTyp = 960 and Atr_ObiNumer = w.gid and Atr_ObiLp = 0) a on true
  where %3$s $q$;
begin
  execute 'create view cdn.ZWPanel2 as' || format(q, 'w',
    'cdn.ZamWiersze w left join cdn.ZamWiersze s on s.gid = w.ZaE_ZSNumer and s.grp = w.zsgrp', $w$w.ZaN_Rodzaj = 'ZW'$w$);
  execute 'create view cdn.ZSPanel as' || format(q, 's',
    $f$cdn.ZamWiersze s left join lateral (select * from cdn.ZamWiersze z where z.ZaN_Rodzaj = 'ZW' and z.ZaE_ZSNumer = s.gid
      and z.zsgrp = s.grp order by z.ZaN_Stan = 51, z.gid, z.grp limit 1) w on true$f$, $w$s.ZaN_Rodzaj = 'ZS'$w$);
end $do$;
create view cdn.ZWPanelNowy2 as select * from cdn.ZWPanel2;
create view cdn.ZSPanelNowy as select * from cdn.ZSPanel;

-- stock in hand, with the PW and the order each delivery was produced for
create view cdn.DostawyView as
select d.Dst_GIDNumer DstGID, d.Dst_TwrNumer DstTwrGID, t.Twr_Kod DstTwrKod, d.Dst_MagNumer DstMag, m.Mag_Kod DstMagKod,
  d.Dst_Cecha DstCecha, d.Dst_Ilosc DstIlosc, d.Dst_Data DstData, coalesce(pw.TrN_NumerPelny, '') DstPW,
  coalesce(pw.TrN_GIDNumer, 0) DstPWGID, coalesce(zs.ZaN_NumerPelny, '') DstZS, coalesce(zs.ZaN_GIDNumer, 0) DstZSGID,
  coalesce(z.ZaN_NumerPelny, '') DstZW, coalesce(z.ZaN_GIDNumer, 0) DstZWGID, coalesce(c.Cen_Nazwa, '') DstFilia,
  coalesce(k.Knt_Akronim, '') DstKnt, case when z.ZaN_GIDNumer is null then 'Tak (bez zamówienia)'
    when z.ZaN_Stan = 51 then 'Tak (zamknięte ' || z.ZaN_NumerPelny || ')' else 'Nie (' || z.ZaN_NumerPelny || ')' end DstRealizacja
from cdn.Dostawy d join cdn.TwrKarty t on t.Twr_GIDNumer = d.Dst_TwrNumer join cdn.Magazyny m on m.Mag_GIDNumer = d.Dst_MagNumer
left join cdn.TraNag pw on pw.TrN_GIDNumer = d.Dst_TrnNumer and pw.TrN_GIDTyp = 1617
left join cdn.ZamNag z on z.ZaN_GIDNumer = d.Dst_ZamNumer
left join cdn.ZamElem ze on ze.ZaE_GIDNumer = d.Dst_ZamNumer and ze.ZaE_GIDLp = d.Dst_ZamLp
left join cdn.ZamNag zs on zs.ZaN_GIDNumer = ze.ZaE_ZSNumer
left join cdn.Centra c on c.Cen_GIDNumer = z.ZaN_CenNumer left join cdn.KntKarty k on k.Knt_GIDNumer = z.ZaN_KntNumer
where d.Dst_Ilosc > 0;

-- pieces of B/P lines for dsWymiary: select GIDLp, długość, m2, RezNumer, RezTyp from CDN.Wymiary
--   where ZamNumer = @gid and ZamTyp = 960 and NumerDachu = @dach order by GIDLp
create view cdn.Wymiary as
select e.ZaE_GIDNumer ZamNumer, 960 ZamTyp, e.ZaE_NumerDachu NumerDachu, e.ZaE_GIDLp GIDLp, d.ZaW_Dlugosc długość, d.ZaW_M2 m2,
  coalesce(r.Rez_GIDNumer, 0) RezNumer, coalesce(r.Rez_GIDTyp, 0) RezTyp
from cdn.ZamWymiary d join cdn.ZamElem e on e.ZaE_GIDNumer = d.ZaW_GIDNumer and e.ZaE_GIDLp = d.ZaW_GIDLp
left join lateral (select * from cdn.Rezerwacje r where r.Rez_ZRDNumer = e.ZaE_GIDNumer and r.Rez_ZRDLp = e.ZaE_GIDLp
  order by r.Rez_GIDNumer limit 1) r on true;

-- ===== functions ("procedures" return integer) =====
create function cdn.datediff_day(a timestamptz, b timestamptz) returns int language sql stable as
$$ select b::date - a::date $$;

-- stock of a product code in a warehouse (tryb is accepted and not used)
create function cdn.STanMagazynu(kod varchar, magkod varchar, tryb int) returns numeric language sql stable as
$$ select coalesce(sum(d.Dst_Ilosc), 0) from cdn.Dostawy d join cdn.TwrKarty t on t.Twr_GIDNumer = d.Dst_TwrNumer
   join cdn.Magazyny m on m.Mag_GIDNumer = d.Dst_MagNumer where t.Twr_Kod = kod and m.Mag_Kod = magkod $$;

-- stock of every product whose code starts with kod, in the warehouse coded mag
create function cdn.Stan_Kod_Mag_BC(kod varchar, mag varchar) returns numeric language sql stable as
$$ select coalesce(sum(d.Dst_Ilosc), 0) from cdn.Dostawy d join cdn.TwrKarty t on t.Twr_GIDNumer = d.Dst_TwrNumer
   join cdn.Magazyny m on m.Mag_GIDNumer = d.Dst_MagNumer where left(t.Twr_Kod, length(kod)) = kod and m.Mag_Kod = mag $$;

-- availability at head office: stock minus what open, unsettled ZW lines still need; for a product made from coil both in kg of
-- its coil (Twr_KrKod), else in the product's unit. Negative = shortage.
create function cdn.SPR_DOST_CENTR(kod varchar) returns numeric language sql stable as
$$ with p as (select * from cdn.TwrKarty where Twr_Kod = kod),
  s as (select coalesce(sum(d.Dst_Ilosc), 0) q from p, cdn.Dostawy d join cdn.TwrKarty t on t.Twr_GIDNumer = d.Dst_TwrNumer
    join cdn.Magazyny m on m.Mag_GIDNumer = d.Dst_MagNumer where m.Mag_CenNumer = 1
    and case when p.Twr_KrKod <> '' then left(t.Twr_Kod, length(p.Twr_KrKod)) = p.Twr_KrKod else t.Twr_GIDNumer = p.Twr_GIDNumer end),
  n as (select coalesce(sum(e.ZaE_IloscPozostala * case when p.Twr_KrKod <> '' then t.Twr_Kg else 1 end), 0) q
    from p, cdn.ZamElem e join cdn.ZamNag z on z.ZaN_GIDNumer = e.ZaE_GIDNumer join cdn.TwrKarty t on t.Twr_GIDNumer = e.ZaE_TwrNumer
    where z.ZaN_Rodzaj = 'ZW' and z.ZaN_Stan in (3, 5)
    and case when p.Twr_KrKod <> '' then t.Twr_KrKod = p.Twr_KrKod else t.Twr_GIDNumer = p.Twr_GIDNumer end
    and not exists (select 1 from cdn.ZWRozlicz r where r.ZamNumer = e.ZaE_GIDNumer and r.PWNumer > 0
      and r.ZamLp in (select g.lp from cdn.ZamGrupy g where g.gid = e.ZaE_GIDNumer and g.grp = (select g2.grp
        from cdn.ZamGrupy g2 where g2.gid = e.ZaE_GIDNumer and g2.lp = e.ZaE_GIDLp))))
select round(s.q - n.q, 4) from s, n $$;

-- pair a raw-material delivery with a registered order line; returns the pair's id
create function cdn.ZWParuj(_zwrid int, _zwilosc numeric, _surgid int, _surdst int, _surcecha varchar, _surilosc numeric,
  _rwilosc numeric, _opeid int, _koniec int) returns int language sql as
$$ insert into cdn.ZWPary (ZwP_ZWRId, ZwP_ZWIlosc, ZwP_SurGID, ZwP_SurDst, ZwP_SurCecha, ZwP_SurIlosc, ZwP_RWIlosc, ZwP_Ope,
   ZwP_KoniecKregu) values (_zwrid, coalesce(_zwilosc, 0), coalesce(_surgid, 0), coalesce(_surdst, 0), coalesce(_surcecha, ''),
   coalesce(_surilosc, 0), coalesce(_rwilosc, 0), coalesce(_opeid, 0), coalesce(_koniec, 0)) returning ZwP_ID $$;

-- register an order line for production: the new ZWR_Id, or minus the id of the line's existing registration
create function cdn.DodajZWProukcja(_typ int, _numer int, _lp int, _dach int, _twr int, _twrtyp varchar, _ilosc numeric,
  _folia varchar, _filc varchar, _prc int, _prctyp int, _status int, _magkod varchar, _magnumer int) returns int language plpgsql as
$$ declare i int;
begin
  select ZWR_Id into i from cdn.ZWRozlicz where ZamTyp = _typ and ZamNumer = _numer and ZamLp = _lp order by ZWR_Id limit 1;
  if i is not null then return -i; end if;
  insert into cdn.ZWRozlicz (ZamTyp, ZamNumer, ZamLp, ZamDach, ZamTwr, ZamTwrTyp, ZamIlosc, ZamFolia, ZamFilc, PrcProd, PrcProdTyp,
    ZwR_Status, ZwR_MagKOD, ZwR_MagNumer) values (_typ, _numer, _lp, coalesce(_dach, 0), coalesce(_twr, 0), coalesce(_twrtyp, ''),
    coalesce(_ilosc, 0), coalesce(_folia, ''), coalesce(_filc, ''), coalesce(_prc, 0), coalesce(_prctyp, 0), coalesce(_status, 0),
    coalesce(_magkod, ''), coalesce(_magnumer, 0)) returning ZWR_Id into i;
  return i;
end $$;

create function cdn.ZamknijZam(_gid int) returns int language sql as
$$ update cdn.ZamNag set ZaN_Stan = 51 where ZaN_GIDNumer = _gid; select 0 $$;

-- source warehouse of an order line; for a B/P roof every piece of the line's roof
create function cdn.ZW_ZM_MAG2(_gid int, _lp int, _mag int) returns int language plpgsql as
$$ begin
  if not exists (select 1 from cdn.Magazyny where Mag_GIDNumer = _mag) then raise exception 'Nieznany magazyn %', _mag; end if;
  update cdn.ZamElem set ZaE_MagNumer = _mag where ZaE_GIDNumer = _gid and ZaE_GIDLp in (select g.lp from cdn.ZamGrupy g
    where g.gid = _gid and g.grp = (select g2.grp from cdn.ZamGrupy g2 where g2.gid = _gid and g2.lp = _lp));
  return 0;
end $$;

create function cdn.ZW_ZM_MAG(_gid int, _lp int, _magkod varchar) returns int language plpgsql as
$$ declare m int;
begin
  select Mag_GIDNumer into m from cdn.Magazyny where Mag_Kod = _magkod;
  if m is null then raise exception 'Nieznany magazyn %', _magkod; end if;
  return cdn.ZW_ZM_MAG2(_gid, _lp, m);
end $$;

-- product of an order line (the operator is accepted and not recorded)
create function cdn.ZW_ZM_TWR(_gid int, _lp int, _kod varchar, _ope int) returns int language plpgsql as
$$ declare t int;
begin
  select Twr_GIDNumer into t from cdn.TwrKarty where Twr_Kod = _kod;
  if t is null then raise exception 'Nieznany towar %', _kod; end if;
  update cdn.ZamElem set ZaE_TwrNumer = t where ZaE_GIDNumer = _gid and ZaE_GIDLp = _lp;
  return 0;
end $$;

-- ZS lines take the source warehouse of the ZW lines linked to them
create function cdn.ZS_SPR_MAG(_zs int) returns int language sql as
$$ update cdn.ZamElem s set ZaE_MagNumer = w.ZaE_MagNumer from cdn.ZamElem w
   where s.ZaE_GIDNumer = _zs and w.ZaE_ZSNumer = s.ZaE_GIDNumer and w.ZaE_ZSLp = s.ZaE_GIDLp and w.ZaE_MagNumer is not null;
   select 0 $$;

-- unlink an order from its ZS (or a ZS from the ZW lines that name it)
create function cdn.ZW_UsunPowiazania(_gid int) returns int language sql as
$$ update cdn.ZamElem set ZaE_ZSNumer = 0, ZaE_ZSLp = 0 where ZaE_GIDNumer = _gid or ZaE_ZSNumer = _gid; select 0 $$;

create function cdn.ZW_UsunAtrybuty(_gid int) returns int language sql as
$$ delete from cdn.Atrybuty where Atr_ObiTyp = 960 and Atr_ObiNumer = _gid; select 0 $$;

-- reverse charge: scrap lines of the document get VAT flag 2, rate 0, 'E'; the header is marked
create function cdn.OdwroconyVat2(_gid int) returns int language sql as
$$ update cdn.TraElem e set TrE_FlagaVat = 2, TrE_StawkaPod = 0, TrE_Vat = 'E', TrE_Zlom = 1 from cdn.TwrKarty t
   where e.TrE_GIDNumer = _gid and t.Twr_GIDNumer = e.TrE_TwrNumer and (e.TrE_Zlom <> 0 or t.Twr_Zlom <> 0);
   update cdn.TraNag set TrN_OdwrObc = 1, TrN_ExpoNorm = 20 where TrN_GIDNumer = _gid; select 0 $$;

-- ===== pallets (dsRozliczPalety, WPForm, PaletyForm, ZamykanieZamowienForm, dsZW.pobierzPaletyDlaZW) =====
-- a settlement of a settled order line's pallets (ZWRozlicz.ZwR_IloscPaletDoRozl goes down by ZrP_Ilosc); LinkTyp =
-- dsRozliczPalety.Typ (1 issued with a sales document, 2 element of a document, 3 transfer, 4 manual, 5 order closed)
create table cdn.ZWRozliczPalety (ZrP_Id int generated by default as identity (start 1000) primary key, ZrP_ZWRId int not null,
  ZrP_Ilosc int not null, ZrP_LinkTyp int not null, ZrP_TrnTyp int not null default 0, ZrP_TrnNumer int not null default 0,
  ZrP_Ope int not null default 0, ZrP_TS timestamp not null default now());

-- ===== selection operations: removing a production settlement (RozliczDS.usunRozliczenie) =====
-- the RW's stock goes back to its deliveries, the PW's deliveries (and reservations on them) and both documents go, the settled
-- order lines and pairs lose their RW/PW numbers; all or nothing (fails when another document drew from the PW's deliveries)
create function cdn.ZW_UsunRozliczenie(_pw int, _rw int) returns int language plpgsql as
$$ begin
  update cdn.Dostawy d set Dst_Ilosc = d.Dst_Ilosc + s.q from (select TrD_DstNumer, sum(TrD_Ilosc) q from cdn.TraDst
    join cdn.TraNag on TrN_GIDNumer = TrD_GIDNumer and TrN_GIDTyp = 1616 where TrD_GIDNumer = _rw group by TrD_DstNumer) s
    where d.Dst_GIDNumer = s.TrD_DstNumer;
  delete from cdn.TraNag where (TrN_GIDNumer = _rw and TrN_GIDTyp = 1616) or (TrN_GIDNumer = _pw and TrN_GIDTyp = 1617);
  update cdn.Rezerwacje set Rez_DstNumer = 0, Rez_MagNumer = 0 where Rez_DstNumer in
    (select Dst_GIDNumer from cdn.Dostawy where Dst_TrnTyp = 1617 and Dst_TrnNumer = _pw);
  delete from cdn.Dostawy where Dst_TrnTyp = 1617 and Dst_TrnNumer = _pw;
  update cdn.ZWRozlicz set RWNumer = 0, PWNumer = 0, PWLp = 0 where (_pw <> 0 and PWNumer = _pw) or (_rw <> 0 and RWNumer = _rw);
  update cdn.ZWPary set ZwP_RWNumer = 0 where _rw <> 0 and ZwP_RWNumer = _rw;
  return 0;
end $$;
