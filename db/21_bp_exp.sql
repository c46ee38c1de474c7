-- 业务包导出/导入的表(014 ExpTableDao): 导出时逐行以 ExpSql 查出数据({0} 按 ArgType 替换: 0 业务包Id, 1 表单Id集合,
-- 2 登记表Id集合, 3 关系表Id集合, 4 函数Id集合), 数据集的表名为 TableName; 导入时按 OrderNo 以 ImpSql 写回各表
INSERT INTO "ExpTable" ("Id", "TableName", "ExpSql", "TableType", "ExpOption", "ImpSql", "ArgType", "OrderNo")
SELECT md5('ExpTable:' || t)::uuid, t, e, 0, 0, 'SELECT * FROM [' || t || ']', a, o FROM (VALUES
  ('BusinessPackage', 'SELECT * FROM [BusinessPackage] WHERE [Id]=''{0}''', 0, 1),
  ('BusinessArg', 'SELECT * FROM [BusinessArg] WHERE [Bpid]=''{0}''', 0, 2),
  ('FormList', 'SELECT * FROM [FormList] WHERE [Bpid]=''{0}''', 0, 3),
  ('TableMap', 'SELECT * FROM [TableMap] WHERE [Id] IN {0}', 2, 4),
  ('FieldMap', 'SELECT * FROM [FieldMap] WHERE [Tableid] IN {0}', 2, 5),
  ('FormCell', 'SELECT * FROM [FormCell] WHERE [Formid] IN {0}', 1, 6),
  ('FormItem', 'SELECT * FROM [FormItem] WHERE [Formid] IN {0}', 1, 7),
  ('CellType', 'SELECT * FROM [CellType] WHERE [Formid] IN {0}', 1, 8)
) AS x (t, e, a, o);
