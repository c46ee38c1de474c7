-- 业务包(013/014)的NHibernate映射表: 表名为类名去掉Info,列名为属性名(加引号,大小写与映射一致),与 016 Mappings/*.hbm.xml 对应

CREATE TABLE "BusinessPackage" (
  "Id" uuid,
  "BusinessName" text,
  "Creater" text,
  "CreateDate" timestamp(3),
  "Register" text,
  "UserNum" integer,
  "RegisterName" text,
  "ServerInfo" text,
  "Remark" text,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "CellFunction" (
  "Name" text,
  "ParamOrder" smallint,
  "Remark" text,
  "FunClass" text,
  "ParamCount" smallint,
  "ReturnType" smallint,
  "ParamName" text,
  "ParamType" smallint,
  "ParamRemark" text,
  "IsMust" smallint,
  "HelpLink" text,
  PRIMARY KEY ("Name", "ParamOrder")
);

CREATE TABLE "CellType" (
  "Id" uuid,
  "Formid" uuid,
  "X" integer,
  "Y" integer,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormRadio" (
  "Id" uuid,
  "ReferColumn" uuid,
  "ReferSource" smallint,
  "ReferSourceid" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormDrop" (
  "Id" uuid,
  "Gradeid" uuid,
  "CellType" smallint,
  "LinkGroup" text,
  "ReferColumn" uuid,
  "IsGrade" smallint,
  "ReferSource" smallint,
  "ReferSourceid" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormImage" (
  "Id" uuid,
  "Size" numeric,
  "ImageType" text,
  "IsPicture" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormCode" (
  "Id" uuid,
  "Ruleid" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "CodeMax" (
  "Ruleid" uuid,
  "Useymd" timestamp(3),
  "MaxCode" text,
  PRIMARY KEY ("Ruleid", "Useymd")
);

CREATE TABLE "CodeRule" (
  "Id" uuid,
  "RuleName" text,
  "Pre" text,
  "YmdStyle" smallint,
  "OrderNo" smallint,
  "ReuseStyle" smallint,
  "UseRule" smallint,
  "InitNum" smallint,
  "StepLength" smallint,
  "IsDefine" smallint,
  "NewNum" smallint,
  "Bpid" uuid,
  "Remark" text,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "CodeUnUse" (
  "Ruleid" uuid,
  "UseCode" text,
  "Useymd" timestamp(3),
  "Yy" integer,
  "Mm" smallint,
  "Dd" smallint,
  "Personid" uuid,
  PRIMARY KEY ("Ruleid", "UseCode")
);

CREATE TABLE "DataSource" (
  "Id" uuid,
  "DsName" text,
  "Server" text,
  "DbType" smallint,
  "Loginid" text,
  "LoginPwd" text,
  "Port" integer,
  "Db" text,
  "IsWin" smallint,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "DbUpdate" (
  "SysName" text,
  "SysVer" text,
  PRIMARY KEY ("SysName")
);

CREATE TABLE "ExpTable" (
  "Id" uuid,
  "TableName" text,
  "ExpSql" text,
  "TableType" smallint,
  "ExpOption" smallint,
  "ImpSql" text,
  "ArgType" smallint,
  "OrderNo" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ExternalTable" (
  "Id" uuid,
  "Dsid" uuid,
  "Tid" text,
  "TableName" text,
  "TableAlias" text,
  "IsUse" smallint,
  "Remark" text,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormCell" (
  "Id" uuid,
  "Formid" uuid,
  "TempFile" bytea,
  "WorkFlow" text,
  "BillOne" text,
  "InitTemp" bytea,
  "Bpid" uuid,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormItem" (
  "Id" uuid,
  "Formid" uuid,
  "Tableid" uuid,
  "Fieldid" uuid,
  "Extend" smallint,
  "X" integer,
  "Y" integer,
  "Length" integer,
  "CellType" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormRecord" (
  "Id" uuid,
  "Formid" uuid,
  "CreateDept" uuid,
  "CreateUser" uuid,
  "CreateDate" timestamp(3),
  "CreDeptName" text,
  "CreUserName" text,
  "FrIndex" text,
  "CellXml" text,
  "UpdateUser" uuid,
  "UpdateUserName" text,
  "OpenState" smallint,
  "OpenUser" uuid,
  "OpenUserName" text,
  "LockState" smallint,
  "UpdateDate" timestamp(3),
  "State" smallint,
  "Signature" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FunFilter" (
  "Id" uuid,
  "FunId" uuid,
  "Fieldid" uuid,
  "Operate" smallint,
  "FieldValue" text,
  "ParamId" uuid,
  "V1Type" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FunParameter" (
  "Id" uuid,
  "FunId" uuid,
  "Name" text,
  "IsReturn" smallint,
  "ParamType" smallint,
  "ParamValue" text,
  "Remark" text,
  "OrderNo" smallint,
  "Total" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FunSort" (
  "Id" uuid,
  "FunId" uuid,
  "Fieldid" uuid,
  "SortType" smallint,
  "OrderNo" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "PageLayout" (
  "Id" uuid,
  "UserId" uuid,
  "Formid" uuid,
  "ColName" text,
  "OrderNo" smallint,
  "ColWidth" integer,
  "SortType" smallint,
  "IsFilter" smallint,
  "FilterSign" smallint,
  "FilterValue1" text,
  "FilterValue2" text,
  "IsShow" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ParamRange" (
  "Id" uuid,
  "FunId" uuid,
  "StartValue" text,
  "EndValue" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReferDataSchema" (
  "Id" uuid,
  "Referid" uuid,
  "Rtid" uuid,
  "Fieldid" uuid,
  "SignKey" smallint,
  "OrderNo" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReferFilter" (
  "Id" uuid,
  "Referid" uuid,
  "Fieldid" uuid,
  "Operate" smallint,
  "Value1" text,
  "Value2" text,
  "V1Type" smallint,
  "V2Type" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "Refer" (
  "Id" uuid,
  "Name" text,
  "DefineType" smallint,
  "SourceType" smallint,
  "IsDefine" smallint,
  "Expression" text,
  "IdType" smallint,
  "Oid" uuid,
  "Formid" uuid,
  "State" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReferSort" (
  "Id" uuid,
  "Referid" uuid,
  "Field" uuid,
  "SortType" smallint,
  "OrderNo" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReferTable" (
  "Id" uuid,
  "Referid" uuid,
  "Tableid" uuid,
  "DefineType" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReferTree" (
  "Id" uuid,
  "Rtid" uuid,
  "Referid" uuid,
  "Number" uuid,
  "ParentNumber" uuid,
  "TreeName" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReportCell" (
  "Id" uuid,
  "Formid" uuid,
  "StartCol" integer,
  "StartRow" integer,
  "ColNum" integer,
  "RowNum" integer,
  "UniteWay" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReportFilterrt" (
  "Id" uuid,
  "Formid" uuid,
  "Fieldid" uuid,
  "Bpid" uuid,
  "OrderNo" smallint,
  "Alias" text,
  "FieldGroupid" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReportValue" (
  "Id" uuid,
  "Formid" uuid,
  "Total" text,
  "Fieldid" uuid,
  "Bpid" uuid,
  "OrderNo" smallint,
  "CustomType" smallint,
  "BaseField" uuid,
  "BaseItem" smallint,
  "BaseItemd" text,
  "Alias" text,
  "CellType" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ViewCol" (
  "Id" uuid,
  "Viewid" uuid,
  "Sfieldid" uuid,
  "Dfieldid" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "TableMap" (
  "Id" uuid,
  "Formid" uuid,
  "Name" text,
  "TrueName" text,
  "TableType" smallint,
  "DefineType" smallint,
  "AllowExtend" smallint,
  "OtherType" smallint,
  "BillOneData" text,
  "IdType" smallint,
  "Oid" uuid,
  "ParentId" uuid,
  "State" smallint,
  "QueryExpress" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FieldMap" (
  "Id" uuid,
  "Tableid" uuid,
  "Name" text,
  "TrueName" text,
  "DataType" text,
  "IsNull" smallint,
  "IsPk" smallint,
  "DefaultValue" text,
  "IsCalculate" smallint,
  "ParentId" uuid,
  "State" smallint,
  "IsLocal" smallint,
  "IsRange" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FormList" (
  "Id" uuid,
  "Bpid" uuid,
  "FormName" text,
  "FormType" smallint,
  "UpdTime" timestamp(3),
  "UpdUserid" uuid,
  "CreateTime" timestamp(3),
  "CreaterUserid" uuid,
  "FormDesc" text,
  "Depth" smallint,
  "State" smallint,
  "WebUse" smallint,
  "Openip" text,
  "OpenUser" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "UserFunctions" (
  "Id" uuid,
  "Formid" uuid,
  "Name" text,
  "Remark" text,
  "FillType" smallint,
  "SourceId" uuid,
  "Source" smallint,
  "IsDistinct" smallint,
  "IsQuery" smallint,
  "SaveOper" smallint,
  "AutoCreate" smallint,
  "AutoReplace" smallint,
  "TopNum" smallint,
  "QueryExpress" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "Reportrc" (
  "Id" uuid,
  "Formid" uuid,
  "Fieldid" uuid,
  "Bpid" uuid,
  "RcType" smallint,
  "SortType" smallint,
  "OrderNo" smallint,
  "Total" text,
  "IsSubTotal" smallint,
  "FieldGroupid" uuid,
  "Alias" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReportFilter" (
  "Id" uuid,
  "Formid" uuid,
  "Fieldid" uuid,
  "OperSign" smallint,
  "Value1" text,
  "Value2" text,
  "V1Type" smallint,
  "V2Type" smallint,
  "OrderNo" smallint,
  "Alias" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ReportSet" (
  "Id" uuid,
  "Formid" uuid,
  "Bpid" uuid,
  "SubTotal" smallint,
  "Total" smallint,
  "Layout" smallint,
  "BlankLine" smallint,
  "DisplayWay" smallint,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FieldGroup" (
  "Id" uuid,
  "Name" text,
  "Fieldid" uuid,
  "Oid" uuid,
  "IdType" smallint,
  "GroupType" smallint,
  "ExpValue" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "FunField" (
  "Id" uuid,
  "FunId" uuid,
  "Fieldid" uuid,
  "SourceId" uuid,
  "Source" smallint,
  "Operate" smallint,
  "ParamId" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "BusinessArg" (
  "Bpid" uuid,
  "ArgName" text,
  "ArgValue" text,
  "Remark" text,
  PRIMARY KEY ("Bpid", "ArgName")
);

CREATE TABLE "ViewJoin" (
  "Id" uuid,
  "Viewid" uuid,
  "Tableid1" uuid,
  "JoinSign" smallint,
  "Tableid2" uuid,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ViewOn" (
  "Id" uuid,
  "Vjid" uuid,
  "FrontField" uuid,
  "BackField" uuid,
  "Operate" smallint,
  "Relation" text,
  PRIMARY KEY ("Id")
);

CREATE TABLE "ExternalField" (
  "Id" uuid,
  "Tableid" uuid,
  "Tid" text,
  "Fid" text,
  "FieldName" text,
  "FieldAlias" text,
  "FieldType" text,
  "SysType" smallint,
  "FieldSize" smallint,
  "IsPk" smallint,
  "IsUse" smallint,
  "Remark" text,
  "State" smallint,
  "ConvertType" text,
  PRIMARY KEY ("Id")
);

-- 建库时的版本(已含 1.001 的 FunFilter.V1Type),供 DbUpdateDao.UpdateDb 读取
INSERT INTO "DbUpdate" ("SysName", "SysVer") VALUES ('ECELL', '1.001');

-- 分页存储过程(016 SqlQuery.GetListByPage)。表名、字段、条件为 T-SQL 写法,其中的 [名称] 换成 "名称"。
-- 结果列随表而定,故返回游标:IsReCount 为真时游标只含记录总数(Total),否则为第 PageIndex 页(从 1 起)。
CREATE FUNCTION bp_paging_name(s text) RETURNS text LANGUAGE sql IMMUTABLE AS
  $$ SELECT regexp_replace(coalesce(s, ''), '\[([^\]]*)\]', '"\1"', 'g') $$;

CREATE FUNCTION "sp_GetRecordByPageOrder"("tblName" text, "fldName" text, "OrderfldName" text, "PageSize" int, "PageIndex" int,
  "IsReCount" boolean, "strWhere" text) RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE c refcursor := 'sp_GetRecordByPageOrder';
  w text := CASE WHEN coalesce("strWhere", '') = '' THEN '' ELSE ' WHERE ' || bp_paging_name("strWhere") END;
BEGIN
  IF "IsReCount" THEN
    OPEN c FOR EXECUTE 'SELECT count(*) AS "Total" FROM ' || bp_paging_name("tblName") || w;
  ELSE
    OPEN c FOR EXECUTE 'SELECT ' || bp_paging_name("fldName") || ' FROM ' || bp_paging_name("tblName") || w
      || CASE WHEN coalesce("OrderfldName", '') = '' THEN '' ELSE ' ORDER BY ' || bp_paging_name("OrderfldName") END
      || ' LIMIT ' || greatest("PageSize", 0) || ' OFFSET ' || greatest("PageIndex" - 1, 0) * greatest("PageSize", 0);
  END IF;
  RETURN c;
END $$;

-- fldName 为排序字段,OrderType 为真时降序
CREATE FUNCTION "sp_GetRecordByPage"("tblName" text, "fldName" text, "PageSize" int, "PageIndex" int,
  "IsReCount" boolean, "OrderType" boolean, "strWhere" text) RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE c refcursor := 'sp_GetRecordByPage';
  w text := CASE WHEN coalesce("strWhere", '') = '' THEN '' ELSE ' WHERE ' || bp_paging_name("strWhere") END;
BEGIN
  IF "IsReCount" THEN
    OPEN c FOR EXECUTE 'SELECT count(*) AS "Total" FROM ' || bp_paging_name("tblName") || w;
  ELSE
    OPEN c FOR EXECUTE 'SELECT * FROM ' || bp_paging_name("tblName") || w || ' ORDER BY ' || bp_paging_name("fldName")
      || CASE WHEN "OrderType" THEN ' DESC' ELSE ' ASC' END
      || ' LIMIT ' || greatest("PageSize", 0) || ' OFFSET ' || greatest("PageIndex" - 1, 0) * greatest("PageSize", 0);
  END IF;
  RETURN c;
END $$;

-- SQL Server 的 sp_rename(TableMapDao 改表名、改列名时调用):objtype 为 COLUMN 时 objname 为"表.列"。名称不分大小写
CREATE FUNCTION sp_rename(objname text, newname text, objtype text DEFAULT NULL) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n text := replace(replace(objname, '[', ''), ']', ''); t text; c text;
BEGIN
  IF upper(coalesce(objtype, '')) = 'COLUMN' THEN
    SELECT relname INTO t FROM pg_class WHERE relnamespace = 'public'::regnamespace AND lower(relname) = lower(split_part(n, '.', 1));
    SELECT attname INTO c FROM pg_attribute WHERE attrelid = format('%I', t)::regclass AND lower(attname) = lower(split_part(n, '.', 2)) AND attnum > 0;
    EXECUTE format('ALTER TABLE %I RENAME COLUMN %I TO %I', t, c, newname);
  ELSE
    SELECT relname INTO t FROM pg_class WHERE relnamespace = 'public'::regnamespace AND lower(relname) = lower(n);
    EXECUTE format('ALTER TABLE %I RENAME TO %I', t, newname);
  END IF;
  RETURN 0;
END $$;
