-- 工作流(022/023)的表, 依 023 DataModel 的 LINQ to SQL 映射(表名、列名、类型, 大小写与映射一致), 外键依映射的关联(IsForeignKey)。
-- 例外: FormId 与 Workflow 两列按库中已有的写法 Formid、WorkFlow(20_bp.sql)建立: SQL Server 替身按不分大小写的唯一名称对应标识符,
-- 同一名称两种写法会使未加引号的 formid/workflow 无法对应。
-- 存储过程 UP_<表>_{ADD|Update|Delete|Exists}(023 WorkflowDataContext 的 [Function] 方法)为同名函数: 参数名同 [Parameter] 名,
-- 整数结果为返回值(Exists: 按键的行数, >0 即存在)。

CREATE TABLE "WorkItems" (
  "WorkName" varchar(100) NOT NULL,
  "Worktype" varchar(50),
  "Description" text,
  "Reason" text,
  "RequestAt" timestamp(3),
  "Approved" boolean,
  "Conclusion" text,
  PRIMARY KEY ("WorkName")
);

CREATE TABLE "WorkflowTracking" (
  "WorkflowGuid" uuid NOT NULL,
  "Started" timestamp(3),
  "Finished" timestamp(3),
  PRIMARY KEY ("WorkflowGuid")
);

CREATE TABLE "PrimaryWorks" (
  "WorkflowGuid" uuid NOT NULL,
  "WorkName" varchar(100) NOT NULL,
  "Applyer" varchar(50),
  PRIMARY KEY ("WorkflowGuid", "WorkName"),
  FOREIGN KEY ("WorkName") REFERENCES "WorkItems" ("WorkName"),
  FOREIGN KEY ("WorkflowGuid") REFERENCES "WorkflowTracking" ("WorkflowGuid")
);

CREATE TABLE "UserActivities" (
  "ActivityGuid" uuid NOT NULL,
  "WorkflowGuid" uuid NOT NULL,
  "CreateAt" timestamp(3) NOT NULL,
  "Config" bytea NOT NULL,
  "Worktype" varchar(50),
  "CauseName" varchar(100),
  "ActivityName" varchar(500),
  "ActivityTypeName" varchar(500),
  "ActivityDescription" text,
  "Applyer" varchar(50),
  "EventName" varchar(50),
  "Status" varchar(50),
  "NextState" varchar(50),
  PRIMARY KEY ("ActivityGuid")
);

CREATE TABLE "UserActivitesWorkItems" (
  "ActivityGuid" uuid NOT NULL,
  "WorkName" varchar(100) NOT NULL,
  PRIMARY KEY ("ActivityGuid", "WorkName"),
  FOREIGN KEY ("WorkName") REFERENCES "WorkItems" ("WorkName"),
  FOREIGN KEY ("ActivityGuid") REFERENCES "UserActivities" ("ActivityGuid")
);

CREATE TABLE "UserActivityAssignments" (
  "AssigneID" uuid NOT NULL,
  "ActivityGuid" uuid NOT NULL,
  "WorkflowGuid" uuid NOT NULL,
  "Worktype" varchar(50),
  "WorkName" varchar(50) NOT NULL,
  "Applyer" varchar(50),
  "DoworkType" varchar(50),
  "CauseName" varchar(100),
  "AssignedUser" varchar(50) NOT NULL,
  "AssignedAt" timestamp(3) NOT NULL,
  "AssigningUser" varchar(50) NOT NULL,
  "LimitAt" timestamp(3),
  "Notes" text,
  "Auditor" varchar(50),
  "OptionId" uuid,
  "AuditOption" varchar(100),
  "Condition" bytea,
  "AuditAssigneds" text,
  "CompleteAt" timestamp(3),
  PRIMARY KEY ("AssigneID"),
  FOREIGN KEY ("ActivityGuid") REFERENCES "UserActivities" ("ActivityGuid")
);

CREATE TABLE "UserActivityWorkItemTracking" (
  "TrackId" uuid NOT NULL,
  "ActivityGuid" uuid NOT NULL,
  "TrackedAt" timestamp(3) NOT NULL,
  "WorkflowGuid" uuid NOT NULL,
  "ActivityName" varchar(100) NOT NULL,
  "ActivityTypeName" varchar(50),
  "ActivityDescription" text,
  "StateName" varchar(50),
  "CauseName" varchar(100),
  "Config" bytea,
  "EventName" varchar(50),
  "Status" varchar(50),
  "NextState" varchar(100),
  "Applyer" varchar(50),
  "AssignedUsers" text,
  "AssignedAt" timestamp(3),
  "AssigningUser" varchar(50),
  "LimitAt" timestamp(3),
  "Notes" text,
  "Auditor" varchar(50),
  "AuditOption" varchar(100),
  "AuditAssigneds" text,
  "CompleteAt" timestamp(3),
  "Remarks" text,
  "HasUndo" boolean,
  PRIMARY KEY ("TrackId")
);

CREATE TABLE "WorkItemsTracking" (
  "WorkName" varchar(100) NOT NULL,
  "TrackId" uuid NOT NULL,
  "Worktype" varchar(50),
  "Description" text,
  "Reason" text,
  "RequestAt" timestamp(3),
  "Approved" boolean,
  "Conclusion" text,
  PRIMARY KEY ("WorkName", "TrackId"),
  FOREIGN KEY ("TrackId") REFERENCES "UserActivityWorkItemTracking" ("TrackId")
);

CREATE TABLE "WorkflowForms" (
  "Formid" uuid NOT NULL,
  "WorkFlow" text,
  "Designes" text,
  PRIMARY KEY ("Formid")
);

CREATE TABLE "WorkflowConfigers" (
  "ActivityName" varchar(100) NOT NULL,
  "Formid" uuid NOT NULL,
  "Configure" bytea,
  PRIMARY KEY ("ActivityName", "Formid"),
  FOREIGN KEY ("Formid") REFERENCES "WorkflowForms" ("Formid")
);

CREATE FUNCTION "UP_PrimaryWorks_ADD"("WorkflowGuid" uuid, "WorkName" varchar(200), "Applyer" varchar(100)) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "PrimaryWorks" ("WorkflowGuid", "WorkName", "Applyer") VALUES ($1, $2, $3); SELECT 0 $$;
CREATE FUNCTION "UP_PrimaryWorks_Update"("WorkflowGuid" uuid, "WorkName" varchar(200), "Applyer" varchar(100)) RETURNS integer LANGUAGE sql AS $$ UPDATE "PrimaryWorks" SET "Applyer" = $3 WHERE "WorkflowGuid" = $1 AND "WorkName" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_PrimaryWorks_Delete"("WorkflowGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "PrimaryWorks" WHERE "WorkflowGuid" = $1 AND "WorkName" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_PrimaryWorks_Exists"("WorkflowGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "PrimaryWorks" WHERE "WorkflowGuid" = $1 AND "WorkName" = $2 $$;
CREATE FUNCTION "UP_UserActivitesWorkItems_ADD"("ActivityGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "UserActivitesWorkItems" ("ActivityGuid", "WorkName") VALUES ($1, $2); SELECT 0 $$;
CREATE FUNCTION "UP_UserActivitesWorkItems_Update"("ActivityGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ SELECT 0 $$;
CREATE FUNCTION "UP_UserActivitesWorkItems_Delete"("ActivityGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "UserActivitesWorkItems" WHERE "ActivityGuid" = $1 AND "WorkName" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivitesWorkItems_Exists"("ActivityGuid" uuid, "WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "UserActivitesWorkItems" WHERE "ActivityGuid" = $1 AND "WorkName" = $2 $$;
CREATE FUNCTION "UP_UserActivities_ADD"("ActivityGuid" uuid, "WorkflowGuid" uuid, "CreateAt" timestamp(3), "Config" bytea, "Worktype" varchar(100), "CauseName" varchar(200), "ActivityName" varchar(1000), "ActivityTypeName" varchar(1000), "ActivityDescription" text, "Applyer" varchar(100), "EventName" varchar(100), "Status" varchar(100), "NextState" varchar(100)) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "UserActivities" ("ActivityGuid", "WorkflowGuid", "CreateAt", "Config", "Worktype", "CauseName", "ActivityName", "ActivityTypeName", "ActivityDescription", "Applyer", "EventName", "Status", "NextState") VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13); SELECT 0 $$;
CREATE FUNCTION "UP_UserActivities_Update"("ActivityGuid" uuid, "WorkflowGuid" uuid, "CreateAt" timestamp(3), "Config" bytea, "Worktype" varchar(100), "CauseName" varchar(200), "ActivityName" varchar(1000), "ActivityTypeName" varchar(1000), "ActivityDescription" text, "Applyer" varchar(100), "EventName" varchar(100), "Status" varchar(100), "NextState" varchar(100)) RETURNS integer LANGUAGE sql AS $$ UPDATE "UserActivities" SET "WorkflowGuid" = $2, "CreateAt" = $3, "Config" = $4, "Worktype" = $5, "CauseName" = $6, "ActivityName" = $7, "ActivityTypeName" = $8, "ActivityDescription" = $9, "Applyer" = $10, "EventName" = $11, "Status" = $12, "NextState" = $13 WHERE "ActivityGuid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivities_Delete"("ActivityGuid" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "UserActivities" WHERE "ActivityGuid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivities_Exists"("ActivityGuid" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "UserActivities" WHERE "ActivityGuid" = $1 $$;
CREATE FUNCTION "UP_UserActivityAssignments_ADD"("AssigneID" uuid, "ActivityGuid" uuid, "WorkflowGuid" uuid, "Worktype" varchar(100), "WorkName" varchar(100), "Applyer" varchar(100), "DoworkType" varchar(100), "CauseName" varchar(200), "AssignedUser" varchar(100), "AssignedAt" timestamp(3), "AssigningUser" varchar(100), "LimitAt" timestamp(3), "Notes" text, "Auditor" varchar(100), "OptionId" uuid, "AuditOption" varchar(200), "Condition" bytea, "AuditAssigneds" text, "CompleteAt" timestamp(3)) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "UserActivityAssignments" ("AssigneID", "ActivityGuid", "WorkflowGuid", "Worktype", "WorkName", "Applyer", "DoworkType", "CauseName", "AssignedUser", "AssignedAt", "AssigningUser", "LimitAt", "Notes", "Auditor", "OptionId", "AuditOption", "Condition", "AuditAssigneds", "CompleteAt") VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19); SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityAssignments_Update"("AssigneID" uuid, "ActivityGuid" uuid, "WorkflowGuid" uuid, "Worktype" varchar(100), "WorkName" varchar(100), "Applyer" varchar(100), "DoworkType" varchar(100), "CauseName" varchar(200), "AssignedUser" varchar(100), "AssignedAt" timestamp(3), "AssigningUser" varchar(100), "LimitAt" timestamp(3), "Notes" text, "Auditor" varchar(100), "OptionId" uuid, "AuditOption" varchar(200), "Condition" bytea, "AuditAssigneds" text, "CompleteAt" timestamp(3)) RETURNS integer LANGUAGE sql AS $$ UPDATE "UserActivityAssignments" SET "ActivityGuid" = $2, "WorkflowGuid" = $3, "Worktype" = $4, "WorkName" = $5, "Applyer" = $6, "DoworkType" = $7, "CauseName" = $8, "AssignedUser" = $9, "AssignedAt" = $10, "AssigningUser" = $11, "LimitAt" = $12, "Notes" = $13, "Auditor" = $14, "OptionId" = $15, "AuditOption" = $16, "Condition" = $17, "AuditAssigneds" = $18, "CompleteAt" = $19 WHERE "AssigneID" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityAssignments_Delete"("AssigneID" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "UserActivityAssignments" WHERE "AssigneID" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityAssignments_Exists"("AssigneID" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "UserActivityAssignments" WHERE "AssigneID" = $1 $$;
CREATE FUNCTION "UP_UserActivityWorkItemTracking_ADD"("TrackId" uuid, "ActivityGuid" uuid, "TrackedAt" timestamp(3), "WorkflowGuid" uuid, "ActivityName" varchar(100), "ActivityTypeName" varchar(50), "ActivityDescription" text, "StateName" varchar(50), "CauseName" varchar(100), "Config" bytea, "EventName" varchar(50), "Status" varchar(50), "NextState" varchar(100), "Applyer" varchar(50), "AssignedUsers" text, "AssignedAt" timestamp(3), "AssigningUser" varchar(50), "LimitAt" timestamp(3), "Notes" text, "Auditor" varchar(50), "AuditOption" varchar(100), "AuditAssigneds" text, "CompleteAt" timestamp(3), "Remarks" text, "HasUndo" boolean) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "UserActivityWorkItemTracking" ("TrackId", "ActivityGuid", "TrackedAt", "WorkflowGuid", "ActivityName", "ActivityTypeName", "ActivityDescription", "StateName", "CauseName", "Config", "EventName", "Status", "NextState", "Applyer", "AssignedUsers", "AssignedAt", "AssigningUser", "LimitAt", "Notes", "Auditor", "AuditOption", "AuditAssigneds", "CompleteAt", "Remarks", "HasUndo") VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25); SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityWorkItemTracking_Update"("TrackId" uuid, "ActivityGuid" uuid, "TrackedAt" timestamp(3), "WorkflowGuid" uuid, "ActivityName" varchar(100), "ActivityTypeName" varchar(50), "ActivityDescription" text, "StateName" varchar(50), "CauseName" varchar(100), "Config" bytea, "EventName" varchar(50), "Status" varchar(50), "NextState" varchar(100), "Applyer" varchar(50), "AssignedUsers" text, "AssignedAt" timestamp(3), "AssigningUser" varchar(50), "LimitAt" timestamp(3), "Notes" text, "Auditor" varchar(50), "AuditOption" varchar(100), "AuditAssigneds" text, "CompleteAt" timestamp(3), "Remarks" text, "HasUndo" boolean) RETURNS integer LANGUAGE sql AS $$ UPDATE "UserActivityWorkItemTracking" SET "ActivityGuid" = $2, "TrackedAt" = $3, "WorkflowGuid" = $4, "ActivityName" = $5, "ActivityTypeName" = $6, "ActivityDescription" = $7, "StateName" = $8, "CauseName" = $9, "Config" = $10, "EventName" = $11, "Status" = $12, "NextState" = $13, "Applyer" = $14, "AssignedUsers" = $15, "AssignedAt" = $16, "AssigningUser" = $17, "LimitAt" = $18, "Notes" = $19, "Auditor" = $20, "AuditOption" = $21, "AuditAssigneds" = $22, "CompleteAt" = $23, "Remarks" = $24, "HasUndo" = $25 WHERE "TrackId" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityWorkItemTracking_Delete"("TrackId" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "UserActivityWorkItemTracking" WHERE "TrackId" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_UserActivityWorkItemTracking_Exists"("TrackId" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "UserActivityWorkItemTracking" WHERE "TrackId" = $1 $$;
CREATE FUNCTION "UP_WorkItemsTracking_ADD"("WorkName" varchar(100), "TrackId" uuid, "Worktype" varchar(50), "Description" text, "Reason" text, "RequestAt" timestamp(3), "Approved" boolean, "Conclusion" text) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "WorkItemsTracking" ("WorkName", "TrackId", "Worktype", "Description", "Reason", "RequestAt", "Approved", "Conclusion") VALUES ($1, $2, $3, $4, $5, $6, $7, $8); SELECT 0 $$;
CREATE FUNCTION "UP_WorkItemsTracking_Update"("WorkName" varchar(100), "TrackId" uuid, "Worktype" varchar(50), "Description" text, "Reason" text, "RequestAt" timestamp(3), "Approved" boolean, "Conclusion" text) RETURNS integer LANGUAGE sql AS $$ UPDATE "WorkItemsTracking" SET "Worktype" = $3, "Description" = $4, "Reason" = $5, "RequestAt" = $6, "Approved" = $7, "Conclusion" = $8 WHERE "WorkName" = $1 AND "TrackId" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_WorkItemsTracking_Delete"("WorkName" varchar(100), "TrackId" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "WorkItemsTracking" WHERE "WorkName" = $1 AND "TrackId" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_WorkItemsTracking_Exists"("WorkName" varchar(100), "TrackId" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "WorkItemsTracking" WHERE "WorkName" = $1 AND "TrackId" = $2 $$;
CREATE FUNCTION "UP_WorkflowConfigers_ADD"("ActivityName" varchar(200), "Formid" uuid, "Configure" bytea) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "WorkflowConfigers" ("ActivityName", "Formid", "Configure") VALUES ($1, $2, $3); SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowConfigers_Update"("ActivityName" varchar(200), "Formid" uuid, "Configure" bytea) RETURNS integer LANGUAGE sql AS $$ UPDATE "WorkflowConfigers" SET "Configure" = $3 WHERE "ActivityName" = $1 AND "Formid" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowConfigers_Delete"("ActivityName" varchar(200), "Formid" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "WorkflowConfigers" WHERE "ActivityName" = $1 AND "Formid" = $2; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowConfigers_Exists"("ActivityName" varchar(200), "Formid" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "WorkflowConfigers" WHERE "ActivityName" = $1 AND "Formid" = $2 $$;
CREATE FUNCTION "UP_WorkItems_ADD"("WorkName" varchar(200), "Worktype" varchar(100), "Description" text, "Reason" text, "RequestAt" timestamp(3), "Approved" boolean, "Conclusion" text) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "WorkItems" ("WorkName", "Worktype", "Description", "Reason", "RequestAt", "Approved", "Conclusion") VALUES ($1, $2, $3, $4, $5, $6, $7); SELECT 0 $$;
CREATE FUNCTION "UP_WorkItems_Update"("WorkName" varchar(200), "Worktype" varchar(100), "Description" text, "Reason" text, "RequestAt" timestamp(3), "Approved" boolean, "Conclusion" text) RETURNS integer LANGUAGE sql AS $$ UPDATE "WorkItems" SET "Worktype" = $2, "Description" = $3, "Reason" = $4, "RequestAt" = $5, "Approved" = $6, "Conclusion" = $7 WHERE "WorkName" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkItems_Delete"("WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "WorkItems" WHERE "WorkName" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkItems_Exists"("WorkName" varchar(200)) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "WorkItems" WHERE "WorkName" = $1 $$;
CREATE FUNCTION "UP_WorkflowForms_ADD"("Formid" uuid, "WorkFlow" text, "Designes" text) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "WorkflowForms" ("Formid", "WorkFlow", "Designes") VALUES ($1, $2, $3); SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowForms_Update"("Formid" uuid, "WorkFlow" text, "Designes" text) RETURNS integer LANGUAGE sql AS $$ UPDATE "WorkflowForms" SET "WorkFlow" = $2, "Designes" = $3 WHERE "Formid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowForms_Delete"("Formid" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "WorkflowForms" WHERE "Formid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowForms_Exists"("Formid" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "WorkflowForms" WHERE "Formid" = $1 $$;
CREATE FUNCTION "UP_WorkflowTracking_ADD"("WorkflowGuid" uuid, "Started" timestamp(3), "Finished" timestamp(3)) RETURNS integer LANGUAGE sql AS $$ INSERT INTO "WorkflowTracking" ("WorkflowGuid", "Started", "Finished") VALUES ($1, $2, $3); SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowTracking_Update"("WorkflowGuid" uuid, "Started" timestamp(3), "Finished" timestamp(3)) RETURNS integer LANGUAGE sql AS $$ UPDATE "WorkflowTracking" SET "Started" = $2, "Finished" = $3 WHERE "WorkflowGuid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowTracking_Delete"("WorkflowGuid" uuid) RETURNS integer LANGUAGE sql AS $$ DELETE FROM "WorkflowTracking" WHERE "WorkflowGuid" = $1; SELECT 0 $$;
CREATE FUNCTION "UP_WorkflowTracking_Exists"("WorkflowGuid" uuid) RETURNS integer LANGUAGE sql AS $$ SELECT count(*)::int FROM "WorkflowTracking" WHERE "WorkflowGuid" = $1 $$;
