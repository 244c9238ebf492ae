create table co_file (
  id integer primary key autoincrement,
  rndcode text, url text, name text, startstr text, endstr text, startcode text, endcode text,
  addtime text, mdbpath text, mdbsql text, purl text, rpestr text, furl text,
  uploadcount integer default 0, reencode text, rsencode text, corsencode text,
  overtime integer default 5000, postatt text, isfixedtime integer default 0,
  Dbfields text, Postpros text, cmstemplet text
);
create table co_content (
  id integer primary key autoincrement,
  fileid integer, filename text, fieldname text, content text, addtime text, posted integer default 0
);
create table co_src (
  id integer primary key autoincrement,
  fileid integer, filename text, filesrc text
);
