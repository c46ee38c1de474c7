-- 系统管理(020)运行所需、10_sys.sql之外的数据。没有任何授权/试用数据: 加密狗与试用的检查照常生效。
-- 附件的文件名(019 EnvelopeBulider.AddAccessory)
ALTER TABLE "AccessoryInfo" ADD COLUMN IF NOT EXISTS "FileName" varchar(256);

-- 权限树(Right.RightMap, 根AllRight)的系统设置部分; 各组织机构的权限由OrganziationSettingTemp模板子树生成
-- (OrganizationCommand, 编码前加组织的Id)。模板是独立的根(Parentid为空), 不在权限树中。State为RightState的名称。
-- 程序包、表单、报表、档案的节点与模板见30_bp_engine.sql。
INSERT INTO "RightInfo" ("Code", "Name", "Parentid", "State") VALUES
  ('AllRight', '所有权限', NULL, 'Nomanl'),
  ('SystemSetting', '系统设置', 'AllRight', 'Nomanl'),
  ('PersonSetting', '人员设置', 'SystemSetting', 'Nomanl'),
  ('PersonView', '查看人员', 'PersonSetting', 'Nomanl'),
  ('PersonAdd', '新增人员', 'PersonSetting', 'Nomanl'),
  ('PersonModify', '修改人员', 'PersonSetting', 'Nomanl'),
  ('PersonDelete', '删除人员', 'PersonSetting', 'Nomanl'),
  ('OrganziationSetting', '组织机构设置', 'SystemSetting', 'Nomanl'),
  ('DataSecuritySetting', '数据安全设置', 'SystemSetting', 'Nomanl'),
  ('DataBackup', '数据备份', 'DataSecuritySetting', 'Nomanl'),
  ('DataRestore', '数据恢复', 'DataSecuritySetting', 'Nomanl'),
  ('DataBackupBill', '单据备份', 'DataSecuritySetting', 'Nomanl'),
  ('DataRestoreBill', '单据恢复', 'DataSecuritySetting', 'Nomanl'),
  ('DataBackupPlan', '备份计划', 'DataSecuritySetting', 'Nomanl'),
  ('OrganziationSettingTemp', '组织机构设置', NULL, 'Nomanl'),
  ('OrganziationRightSetting', '权限设置', 'OrganziationSettingTemp', 'Nomanl'),
  ('OrganziationView', '查看', 'OrganziationSettingTemp', 'Nomanl'),
  ('OrganziationAdd', '新增', 'OrganziationSettingTemp', 'Nomanl'),
  ('OrganziationModify', '修改', 'OrganziationSettingTemp', 'Nomanl'),
  ('OrganziationDelete', '删除', 'OrganziationSettingTemp', 'Nomanl');
