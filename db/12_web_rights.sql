-- 权限设置页(001 RightSetting.BuilderTree)在权限树之外列出的各类权限模板根: 编码为Rights的名称加Temp, 各为独立的根(Parentid为空)。
INSERT INTO "RightInfo" ("Code", "Name", "Parentid", "State")
SELECT v.* FROM (VALUES
  ('FunctionTemp', '功能权限', NULL, 'Nomanl'),
  ('WorkFlowTemp', '工作流权限', NULL, 'Nomanl'),
  ('ReportTemp', '报表权限', NULL, 'Nomanl'),
  ('EditMenuTemp', '菜单编辑权限', NULL, 'Nomanl'),
  ('BaseDataTemp', '基础数据权限', NULL, 'Nomanl')) AS v("Code", "Name", "Parentid", "State")
WHERE NOT EXISTS (SELECT 1 FROM "RightInfo" r WHERE r."Code" = v."Code");
