-- Hopscotch database schema for PostgreSQL 15 (schema public). Runs once on an empty database.
-- Identifiers are quoted and keep their case: tables and columns are the names the Entity Framework
-- store model (src/DataModels/Hopscotch_Model.ssdl) and the membership/role providers use.

-- ASP.NET membership and roles ---------------------------------------------------------------

CREATE TABLE "aspnet_Applications" (
    "ApplicationId" uuid NOT NULL,
    "ApplicationName" varchar(256) NOT NULL,
    "LoweredApplicationName" varchar(256) NOT NULL,
    "Description" varchar(256) NULL,
    CONSTRAINT "PK_aspnet_Applications" PRIMARY KEY ("ApplicationId"),
    CONSTRAINT "UQ_aspnet_Applications_LoweredApplicationName" UNIQUE ("LoweredApplicationName")
);

CREATE TABLE "aspnet_Users" (
    "ApplicationId" uuid NOT NULL,
    "UserId" uuid NOT NULL,
    "UserName" varchar(256) NOT NULL,
    "LoweredUserName" varchar(256) NOT NULL,
    "MobileAlias" varchar(16) NULL,
    "IsAnonymous" bool NOT NULL,
    "LastActivityDate" timestamp NOT NULL,
    CONSTRAINT "PK_aspnet_Users" PRIMARY KEY ("UserId"),
    CONSTRAINT "FK_aspnet_Users_aspnet_Applications" FOREIGN KEY ("ApplicationId") REFERENCES "aspnet_Applications" ("ApplicationId")
);
CREATE UNIQUE INDEX "IX_aspnet_Users_Application_LoweredUserName" ON "aspnet_Users" ("ApplicationId", "LoweredUserName");

CREATE TABLE "aspnet_Membership" (
    "ApplicationId" uuid NOT NULL,
    "UserId" uuid NOT NULL,
    "Password" varchar(128) NOT NULL,
    "PasswordFormat" int4 NOT NULL,
    "PasswordSalt" varchar(128) NOT NULL,
    "MobilePIN" varchar(16) NULL,
    "Email" varchar(256) NULL,
    "LoweredEmail" varchar(256) NULL,
    "PasswordQuestion" varchar(256) NULL,
    "PasswordAnswer" varchar(128) NULL,
    "IsApproved" bool NOT NULL,
    "IsLockedOut" bool NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "LastLoginDate" timestamp NOT NULL,
    "LastPasswordChangedDate" timestamp NOT NULL,
    "LastLockoutDate" timestamp NOT NULL,
    "FailedPasswordAttemptCount" int4 NOT NULL,
    "FailedPasswordAttemptWindowStart" timestamp NOT NULL,
    "FailedPasswordAnswerAttemptCount" int4 NOT NULL,
    "FailedPasswordAnswerAttemptWindowStart" timestamp NOT NULL,
    "Comment" text NULL,
    CONSTRAINT "PK_aspnet_Membership" PRIMARY KEY ("UserId"),
    CONSTRAINT "FK_aspnet_Membership_aspnet_Users" FOREIGN KEY ("UserId") REFERENCES "aspnet_Users" ("UserId"),
    CONSTRAINT "FK_aspnet_Membership_aspnet_Applications" FOREIGN KEY ("ApplicationId") REFERENCES "aspnet_Applications" ("ApplicationId")
);

CREATE TABLE "aspnet_Roles" (
    "ApplicationId" uuid NOT NULL,
    "RoleId" uuid NOT NULL,
    "RoleName" varchar(256) NOT NULL,
    "LoweredRoleName" varchar(256) NOT NULL,
    "Description" varchar(256) NULL,
    CONSTRAINT "PK_aspnet_Roles" PRIMARY KEY ("RoleId"),
    CONSTRAINT "FK_aspnet_Roles_aspnet_Applications" FOREIGN KEY ("ApplicationId") REFERENCES "aspnet_Applications" ("ApplicationId")
);
CREATE UNIQUE INDEX "IX_aspnet_Roles_Application_LoweredRoleName" ON "aspnet_Roles" ("ApplicationId", "LoweredRoleName");

CREATE TABLE "aspnet_UsersInRoles" (
    "UserId" uuid NOT NULL,
    "RoleId" uuid NOT NULL,
    CONSTRAINT "PK_aspnet_UsersInRoles" PRIMARY KEY ("UserId", "RoleId"),
    CONSTRAINT "FK_aspnet_UsersInRoles_aspnet_Users" FOREIGN KEY ("UserId") REFERENCES "aspnet_Users" ("UserId"),
    CONSTRAINT "FK_aspnet_UsersInRoles_aspnet_Roles" FOREIGN KEY ("RoleId") REFERENCES "aspnet_Roles" ("RoleId")
);

INSERT INTO "aspnet_Applications" ("ApplicationId", "ApplicationName", "LoweredApplicationName", "Description")
VALUES ('a0000000-0000-0000-0000-000000000001', '/', '/', NULL);

INSERT INTO "aspnet_Roles" ("ApplicationId", "RoleId", "RoleName", "LoweredRoleName", "Description") VALUES
    ('a0000000-0000-0000-0000-000000000001', 'b0000000-0000-0000-0000-000000000001', 'Admins', 'admins', NULL),
    ('a0000000-0000-0000-0000-000000000001', 'b0000000-0000-0000-0000-000000000002', 'Teachers', 'teachers', NULL),
    ('a0000000-0000-0000-0000-000000000001', 'b0000000-0000-0000-0000-000000000003', 'Students', 'students', NULL);

-- Application tables (one per entity set of Hopscotch_Entities) ---------------------------------

CREATE TABLE "hopscotch_AchievementsGWK" (
    "GwkID" uuid NOT NULL,
    "Code" text NULL,
    "Name" text NOT NULL,
    "IsAdditional" bool NOT NULL,
    "AchivementTypeID" uuid NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_AchievementsGWK" PRIMARY KEY ("GwkID")
);

CREATE TABLE "hopscotch_AchievementsTypes" (
    "AchivementTypeID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_AchievementsTypes" PRIMARY KEY ("AchivementTypeID")
);

CREATE TABLE "hopscotch_CallendarSettings" (
    "ID" uuid NOT NULL,
    "UserID" uuid NULL,
    "StartHour" int4 NULL,
    "EndHour" int4 NULL,
    CONSTRAINT "PK_hopscotch_CallendarSettings" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Comments" (
    "CommentID" uuid NOT NULL,
    "CommentedItemID" uuid NOT NULL,
    "Text" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Comments" PRIMARY KEY ("CommentID")
);

CREATE TABLE "hopscotch_ControlLevel" (
    "ControlLevelID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "Description" text NULL,
    CONSTRAINT "PK_hopscotch_ControlLevel" PRIMARY KEY ("ControlLevelID")
);

CREATE TABLE "hopscotch_Exercises" (
    "ExercisesID" uuid NOT NULL,
    "Code" text NULL,
    "Name" text NULL,
    "DelFlg" bool NOT NULL,
    "EstimatedTime" time NULL,
    "Description" text NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "Goals" text NULL,
    "Details" text NULL,
    "OptionalAchiwments" text NULL,
    "Materials" text NULL,
    "Continuation" text NULL,
    "Options" text NULL,
    "ProblemsAndSolutions" text NULL,
    "Moderntechnology" bool NOT NULL,
    "ControlLevelID" uuid NULL,
    "IsRepeated" bool NULL,
    "NumberOfRepetitions" int4 NULL,
    "ScopeID" uuid NULL,
    CONSTRAINT "PK_hopscotch_Exercises" PRIMARY KEY ("ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToAchievementsGWK" (
    "ID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    "GwkID" uuid NOT NULL,
    "Percent" int4 NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToAchievementsGWK" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_FlashGames" (
    "ID" uuid NOT NULL,
    "Name" text NOT NULL,
    "URL" text NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "Description" text NULL,
    CONSTRAINT "PK_hopscotch_FlashGames" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Schedule_Day_HoursToExercises" (
    "ExercisesID" uuid NOT NULL,
    "ScheduleDaysHourID" uuid NOT NULL,
    "CreateDate" timestamp NULL,
    "IsDone" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Schedule_Day_HoursToExercises" PRIMARY KEY ("ExercisesID", "ScheduleDaysHourID")
);

CREATE TABLE "hopscotch_IntelligenceTypes" (
    "IntelligenceTypeID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "Description" text NULL,
    CONSTRAINT "PK_hopscotch_IntelligenceTypes" PRIMARY KEY ("IntelligenceTypeID")
);

CREATE TABLE "hopscotch_LecturesTypes" (
    "LectureID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_LecturesTypes" PRIMARY KEY ("LectureID")
);

CREATE TABLE "hopscotch_Lesson_Plan" (
    "ID" uuid NOT NULL,
    "StudentID" uuid NOT NULL,
    "CreateDate" timestamp NOT NULL,
    CONSTRAINT "PK_hopscotch_Lesson_Plan" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Lesson_Plan_Days" (
    "ID" uuid NOT NULL,
    "Name" text NOT NULL,
    "DayNumber" int4 NOT NULL,
    CONSTRAINT "PK_hopscotch_Lesson_Plan_Days" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Lesson_Plan_Lessons" (
    "ID" uuid NOT NULL,
    "DayID" uuid NOT NULL,
    "Name" text NOT NULL,
    "LessonPlanID" uuid NOT NULL,
    "LessonOrderNumber" int4 NOT NULL,
    CONSTRAINT "PK_hopscotch_Lesson_Plan_Lessons" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Methods" (
    "MethodID" uuid NOT NULL,
    "Name" text NOT NULL,
    "Description" text NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "IsInnovative" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Methods" PRIMARY KEY ("MethodID")
);

CREATE TABLE "hopscotch_Modes" (
    "ModeID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdateBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Modes" PRIMARY KEY ("ModeID")
);

CREATE TABLE "hopscotch_Paths" (
    "PathID" uuid NOT NULL,
    "Name" text NULL,
    "DelFlg" bool NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "Description" text NULL,
    CONSTRAINT "PK_hopscotch_Paths" PRIMARY KEY ("PathID")
);

CREATE TABLE "hopscotch_Schedules" (
    "ScheduleID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "NumberOfDays" int4 NOT NULL,
    "SchoolClassID" uuid NULL,
    "TeacherID" uuid NULL,
    "StudentClassID" uuid NULL,
    "Color" text NULL,
    CONSTRAINT "PK_hopscotch_Schedules" PRIMARY KEY ("ScheduleID")
);

CREATE TABLE "hopscotch_Schedule_Days" (
    "ScheduleDayID" uuid NOT NULL,
    "Name" text NOT NULL,
    "IsDone" bool NOT NULL,
    "ScheduleID" uuid NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "DayNumber" int4 NOT NULL,
    CONSTRAINT "PK_hopscotch_Schedule_Days" PRIMARY KEY ("ScheduleDayID")
);

CREATE TABLE "hopscotch_Schedule_Days_Hours" (
    "ScheduleDaysHourID" uuid NOT NULL,
    "Name" text NOT NULL,
    "ScheduleDayID" uuid NULL,
    "EstimatedTime" int4 NOT NULL,
    "IsDone" bool NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Schedule_Days_Hours" PRIMARY KEY ("ScheduleDaysHourID")
);

CREATE TABLE "hopscotch_Schedule_Events" (
    "ScheduleEventID" uuid NOT NULL,
    "StartDate" timestamp NOT NULL,
    "EndDate" timestamp NOT NULL,
    "ScheduleDayID" uuid NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "ScheduleDaysHourID" uuid NOT NULL,
    "StudentClassID" uuid NOT NULL,
    "TeacherID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_Schedule_Events" PRIMARY KEY ("ScheduleEventID")
);

CREATE TABLE "hopscotch_Classes" (
    "ClassID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Classes" PRIMARY KEY ("ClassID")
);

CREATE TABLE "hopscotch_Scope" (
    "ScopeID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreateBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Scope" PRIMARY KEY ("ScopeID")
);

CREATE TABLE "hopscotch_ShareExercises" (
    "ID" uuid NOT NULL,
    "Name" text NOT NULL,
    "ScheduleDayID" uuid NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdateBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "ShowDate" timestamp NULL,
    "NotUseCalendar" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_ShareExercises" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_ShareExercisesToExercise" (
    "ID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    "ShareExerciseID" uuid NOT NULL,
    "Note" text NOT NULL,
    "IsDone" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_ShareExercisesToExercise" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_ShareExercisesToExerciseFile" (
    "ID" uuid NOT NULL,
    "FileID" uuid NOT NULL,
    "ShareExerciseID" uuid NOT NULL,
    "Note" text NOT NULL,
    "ExerciseID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ShareExercisesToExerciseFile" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_ShareFlashGames" (
    "ID" uuid NOT NULL,
    "FlashGameID" uuid NOT NULL,
    "StudentID" uuid NOT NULL,
    "TeacherID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ShareFlashGames" PRIMARY KEY ("ID")
);

CREATE TABLE "hopscotch_Students" (
    "StudentID" uuid NOT NULL,
    "FirstName" text NULL,
    "LastName" text NULL,
    "DateOfBirth" timestamp NULL,
    "StudentClassID" uuid NULL,
    "UserID" uuid NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "Notes" text NULL,
    CONSTRAINT "PK_hopscotch_Students" PRIMARY KEY ("StudentID")
);

CREATE TABLE "hopscotch_StudentClasses" (
    "StudentClassID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "SchoolClassID" uuid NOT NULL,
    "Tutor" uuid NULL,
    CONSTRAINT "PK_hopscotch_StudentClasses" PRIMARY KEY ("StudentClassID")
);

CREATE TABLE "sysdiagrams" (
    "name" text NOT NULL,
    "principal_id" int4 NOT NULL,
    "diagram_id" int4 NOT NULL,
    "version" int4 NULL,
    "definition" bytea NULL,
    CONSTRAINT "PK_sysdiagrams" PRIMARY KEY ("diagram_id")
);

CREATE TABLE "hopscotch_Tags" (
    "TagID" uuid NOT NULL,
    "Name" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Tags" PRIMARY KEY ("TagID")
);

CREATE TABLE "hopscotch_Teachers" (
    "TeacherID" uuid NOT NULL,
    "FirstName" text NULL,
    "LastName" text NULL,
    "UserID" uuid NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    "IsLowClassTeacher" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Teachers" PRIMARY KEY ("TeacherID")
);

CREATE TABLE "hopscotch_TeacherToClassStudentColor" (
    "Id" uuid NOT NULL,
    "TeacherId" uuid NOT NULL,
    "StudentClassId" uuid NOT NULL,
    "Color" text NOT NULL,
    CONSTRAINT "PK_hopscotch_TeacherToClassStudentColor" PRIMARY KEY ("Id")
);

CREATE TABLE "hopscotch_Technics" (
    "TechnicID" uuid NOT NULL,
    "Name" text NOT NULL,
    "Description" text NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "DelFlg" bool NOT NULL,
    CONSTRAINT "PK_hopscotch_Technics" PRIMARY KEY ("TechnicID")
);

CREATE TABLE "hopscotch_UploadFiles" (
    "FileID" uuid NOT NULL,
    "Name" text NOT NULL,
    "Url" text NOT NULL,
    "CreateDate" timestamp NOT NULL,
    "CreatedBy" uuid NOT NULL,
    "UpdateDate" timestamp NULL,
    "UpdatedBy" uuid NULL,
    "Type" text NOT NULL,
    CONSTRAINT "PK_hopscotch_UploadFiles" PRIMARY KEY ("FileID")
);

-- Link tables of the many-to-many associations ------------------------------------------------

CREATE TABLE "hopscotch_AchievementsGWKToClasses" (
    "ClassID" uuid NOT NULL,
    "GwkID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_AchievementsGWKToClasses" PRIMARY KEY ("ClassID", "GwkID")
);

CREATE TABLE "hopscotch_AchievementsGWKToScope" (
    "ScopeID" uuid NOT NULL,
    "GwkID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_AchievementsGWKToScope" PRIMARY KEY ("ScopeID", "GwkID")
);

CREATE TABLE "hopscotch_ExercisesToClasses" (
    "ClassID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToClasses" PRIMARY KEY ("ClassID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToIntelligenceTypes" (
    "IntelligenceTypeID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToIntelligenceTypes" PRIMARY KEY ("IntelligenceTypeID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToMethods" (
    "MethodID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToMethods" PRIMARY KEY ("MethodID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToModes" (
    "ModeID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToModes" PRIMARY KEY ("ModeID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToPaths" (
    "PathID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToPaths" PRIMARY KEY ("PathID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToScopes" (
    "ScopeID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToScopes" PRIMARY KEY ("ScopeID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToTags" (
    "TagID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToTags" PRIMARY KEY ("TagID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToTechnics" (
    "TechnicID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToTechnics" PRIMARY KEY ("TechnicID", "ExercisesID")
);

CREATE TABLE "hopscotch_ExercisesToUploadFiles" (
    "FileID" uuid NOT NULL,
    "ExercisesID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ExercisesToUploadFiles" PRIMARY KEY ("FileID", "ExercisesID")
);

CREATE TABLE "hopscotch_LecturesTypesToTeachers" (
    "TeacherID" uuid NOT NULL,
    "LectureID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_LecturesTypesToTeachers" PRIMARY KEY ("TeacherID", "LectureID")
);

CREATE TABLE "hopscotch_ShareExercisesToStudents" (
    "StudentID" uuid NOT NULL,
    "ShareExerciseID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_ShareExercisesToStudents" PRIMARY KEY ("StudentID", "ShareExerciseID")
);

CREATE TABLE "hopscotch_StudentClassesToTeacher" (
    "TeacherID" uuid NOT NULL,
    "StudentClassID" uuid NOT NULL,
    CONSTRAINT "PK_hopscotch_StudentClassesToTeacher" PRIMARY KEY ("TeacherID", "StudentClassID")
);

CREATE TABLE "MethodToTechnics" (
    "TechnicID" uuid NOT NULL,
    "MethodID" uuid NOT NULL,
    CONSTRAINT "PK_MethodToTechnics" PRIMARY KEY ("TechnicID", "MethodID")
);

-- Foreign keys ---------------------------------------------------------------------------------
-- FK_hopscotch_StudentID_aspnet_Users and FK_hopscotch_TeacherID_aspnet_Users (StudentID/TeacherID ->
-- aspnet_Users) exist in the conceptual model only: the application gives students and teachers new
-- Guids as keys and links them to their login by UserID (the ..._aspnet_Users1 keys below).

ALTER TABLE "hopscotch_AchievementsGWK" ADD CONSTRAINT "FK_hopscotch_AchievementsGWK_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_AchievementsGWK" ADD CONSTRAINT "FK_hopscotch_AchievementsGWK_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_AchievementsGWK" ADD CONSTRAINT "FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes" FOREIGN KEY ("AchivementTypeID") REFERENCES "hopscotch_AchievementsTypes" ("AchivementTypeID");
ALTER TABLE "hopscotch_AchievementsTypes" ADD CONSTRAINT "FK_hopscotch_AchivementType_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_AchievementsTypes" ADD CONSTRAINT "FK_hopscotch_AchivementType_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_CallendarSettings" ADD CONSTRAINT "FK_hopscotch_CallendarSettings_aspnet_Users" FOREIGN KEY ("UserID") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Classes" ADD CONSTRAINT "FK_hopscotch_Classes_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Classes" ADD CONSTRAINT "FK_hopscotch_Classes_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Comments" ADD CONSTRAINT "FK_hopscotch_Comments_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Comments" ADD CONSTRAINT "FK_hopscotch_Comments_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_ControlLevel" ADD CONSTRAINT "FK_hopscotch_ControlLevel_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_ControlLevel" ADD CONSTRAINT "FK_hopscotch_ControlLevel_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Exercises" ADD CONSTRAINT "FK_hopscotch_Exercises_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Exercises" ADD CONSTRAINT "FK_hopscotch_Exercises_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Exercises" ADD CONSTRAINT "FK_hopscotch_Exercises_ControlLevel" FOREIGN KEY ("ControlLevelID") REFERENCES "hopscotch_ControlLevel" ("ControlLevelID");
ALTER TABLE "hopscotch_Exercises" ADD CONSTRAINT "FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope" FOREIGN KEY ("ScopeID") REFERENCES "hopscotch_Scope" ("ScopeID");
ALTER TABLE "hopscotch_ExercisesToAchievementsGWK" ADD CONSTRAINT "FK_hopscotch_ExercisesToAchievementsGWK_Exercises" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToAchievementsGWK" ADD CONSTRAINT "FK_hopscotch_ExercisesToAchievementsGWK_Gwk" FOREIGN KEY ("GwkID") REFERENCES "hopscotch_AchievementsGWK" ("GwkID");
ALTER TABLE "hopscotch_FlashGames" ADD CONSTRAINT "FK_hopscotch_FlashGames_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_FlashGames" ADD CONSTRAINT "FK_hopscotch_FlashGames_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_IntelligenceTypes" ADD CONSTRAINT "FK_hopscotch_IntelligenceTypes_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_IntelligenceTypes" ADD CONSTRAINT "FK_hopscotch_IntelligenceTypes_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_LecturesTypes" ADD CONSTRAINT "FK_hopscotch_LecturesTypes_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_LecturesTypes" ADD CONSTRAINT "FK_hopscotch_LecturesTypes_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Lesson_Plan" ADD CONSTRAINT "FK_hopscotch_LessonPlan_Student" FOREIGN KEY ("StudentID") REFERENCES "hopscotch_Students" ("StudentID");
ALTER TABLE "hopscotch_Lesson_Plan_Lessons" ADD CONSTRAINT "FK_hopscotch_LessonPlanLesson_Days" FOREIGN KEY ("DayID") REFERENCES "hopscotch_Lesson_Plan_Days" ("ID");
ALTER TABLE "hopscotch_Lesson_Plan_Lessons" ADD CONSTRAINT "FK_hopscotch_LessonPlanLesson_LessonPlan" FOREIGN KEY ("LessonPlanID") REFERENCES "hopscotch_Lesson_Plan" ("ID");
ALTER TABLE "hopscotch_Methods" ADD CONSTRAINT "FK_hopscotch_Methods_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Methods" ADD CONSTRAINT "FK_hopscotch_Methods_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Modes" ADD CONSTRAINT "FK_hopscotch_Modes_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Modes" ADD CONSTRAINT "FK_hopscotch_Modes_aspnet_Users_Update" FOREIGN KEY ("UpdateBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Paths" ADD CONSTRAINT "FK_hopscotch_Paths_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Paths" ADD CONSTRAINT "FK_hopscotch_Paths_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Day_HoursToExercises" ADD CONSTRAINT "FK_hopscotch_Schedule_Day_HoursToExercises_Exercise" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_Schedule_Day_HoursToExercises" ADD CONSTRAINT "FK_hopscotch_Schedule_Day_HoursToExercises_Hour" FOREIGN KEY ("ScheduleDaysHourID") REFERENCES "hopscotch_Schedule_Days_Hours" ("ScheduleDaysHourID");
ALTER TABLE "hopscotch_Schedule_Days" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Days" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Days_Hours" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Days_Hours" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Days_Hours" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_Hours_Schedule_Days" FOREIGN KEY ("ScheduleDayID") REFERENCES "hopscotch_Schedule_Days" ("ScheduleDayID");
ALTER TABLE "hopscotch_Schedule_Days" ADD CONSTRAINT "FK_hopscotch_Schedule_Days_Schedules" FOREIGN KEY ("ScheduleID") REFERENCES "hopscotch_Schedules" ("ScheduleID");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_ScheduleDay" FOREIGN KEY ("ScheduleDayID") REFERENCES "hopscotch_Schedule_Days" ("ScheduleDayID");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_ScheduleDayHour" FOREIGN KEY ("ScheduleDaysHourID") REFERENCES "hopscotch_Schedule_Days_Hours" ("ScheduleDaysHourID");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_StudentClass" FOREIGN KEY ("StudentClassID") REFERENCES "hopscotch_StudentClasses" ("StudentClassID");
ALTER TABLE "hopscotch_Schedule_Events" ADD CONSTRAINT "FK_hopscotch_Schedule_Events_Teacher" FOREIGN KEY ("TeacherID") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_Schedules" ADD CONSTRAINT "FK_hopscotch_Schedules_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Schedules" ADD CONSTRAINT "FK_hopscotch_Schedules_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Scope" ADD CONSTRAINT "FK_hopscotch_Scope_aspnet_Users_Create" FOREIGN KEY ("CreateBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Scope" ADD CONSTRAINT "FK_hopscotch_Scope_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_ShareExercises" ADD CONSTRAINT "FK_hopscotch_ShareExercises_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_ShareExercises" ADD CONSTRAINT "FK_hopscotch_ShareExercises_aspnet_Users_Update" FOREIGN KEY ("UpdateBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_ShareExercises" ADD CONSTRAINT "FK_hopscotch_ShareExercises_ScheduleDay" FOREIGN KEY ("ScheduleDayID") REFERENCES "hopscotch_Schedule_Days" ("ScheduleDayID");
ALTER TABLE "hopscotch_ShareExercisesToExercise" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToExercise_Exercises" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ShareExercisesToExercise" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToExercise_ShareExercise" FOREIGN KEY ("ShareExerciseID") REFERENCES "hopscotch_ShareExercises" ("ID");
ALTER TABLE "hopscotch_ShareExercisesToExerciseFile" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToExercise_UploadFiles" FOREIGN KEY ("FileID") REFERENCES "hopscotch_UploadFiles" ("FileID");
ALTER TABLE "hopscotch_ShareExercisesToExerciseFile" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise" FOREIGN KEY ("ShareExerciseID") REFERENCES "hopscotch_ShareExercises" ("ID");
ALTER TABLE "hopscotch_ShareFlashGames" ADD CONSTRAINT "FK_hopscotch_ShareFlashGames_FlashGame" FOREIGN KEY ("FlashGameID") REFERENCES "hopscotch_FlashGames" ("ID");
ALTER TABLE "hopscotch_ShareFlashGames" ADD CONSTRAINT "FK_hopscotch_ShareFlashGames_Students" FOREIGN KEY ("StudentID") REFERENCES "hopscotch_Students" ("StudentID");
ALTER TABLE "hopscotch_ShareFlashGames" ADD CONSTRAINT "FK_hopscotch_ShareFlashGames_Teachers" FOREIGN KEY ("TeacherID") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_Students" ADD CONSTRAINT "FK_hopscotch_Student_hopscotch_StudentClass" FOREIGN KEY ("StudentClassID") REFERENCES "hopscotch_StudentClasses" ("StudentClassID");
ALTER TABLE "hopscotch_StudentClasses" ADD CONSTRAINT "FK_hopscotch_StudentClasses_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_StudentClasses" ADD CONSTRAINT "FK_hopscotch_StudentClasses_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_StudentClasses" ADD CONSTRAINT "FK_hopscotch_StudentClasses_Teachers" FOREIGN KEY ("Tutor") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_Students" ADD CONSTRAINT "FK_hopscotch_StudentID_aspnet_Users1" FOREIGN KEY ("UserID") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Students" ADD CONSTRAINT "FK_hopscotch_Students_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Students" ADD CONSTRAINT "FK_hopscotch_Students_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Tags" ADD CONSTRAINT "FK_hopscotch_Tags_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Tags" ADD CONSTRAINT "FK_hopscotch_Tags_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Teachers" ADD CONSTRAINT "FK_hopscotch_TeacherID_aspnet_Users1" FOREIGN KEY ("UserID") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Teachers" ADD CONSTRAINT "FK_hopscotch_Teachers_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Teachers" ADD CONSTRAINT "FK_hopscotch_Teachers_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_TeacherToClassStudentColor" ADD CONSTRAINT "FK_hopscotch_TeacherToClassStudentColor_StudentClassId" FOREIGN KEY ("StudentClassId") REFERENCES "hopscotch_StudentClasses" ("StudentClassID");
ALTER TABLE "hopscotch_TeacherToClassStudentColor" ADD CONSTRAINT "FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers" FOREIGN KEY ("TeacherId") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_Technics" ADD CONSTRAINT "FK_hopscotch_Technics_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_Technics" ADD CONSTRAINT "FK_hopscotch_Technics_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_UploadFiles" ADD CONSTRAINT "FK_hopscotch_UploadFiles_aspnet_Users_Create" FOREIGN KEY ("CreatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_UploadFiles" ADD CONSTRAINT "FK_hopscotch_UploadFiles_aspnet_Users_Update" FOREIGN KEY ("UpdatedBy") REFERENCES "aspnet_Users" ("UserId");
ALTER TABLE "hopscotch_AchievementsGWKToClasses" ADD CONSTRAINT "FK_hopscotch_AchievementsGWKToClasses_ClassID" FOREIGN KEY ("ClassID") REFERENCES "hopscotch_Classes" ("ClassID");
ALTER TABLE "hopscotch_AchievementsGWKToClasses" ADD CONSTRAINT "FK_hopscotch_AchievementsGWKToClasses_GwkID" FOREIGN KEY ("GwkID") REFERENCES "hopscotch_AchievementsGWK" ("GwkID");
ALTER TABLE "hopscotch_AchievementsGWKToScope" ADD CONSTRAINT "FK_hopscotch_AchievementsGWKToScope_ScopeID" FOREIGN KEY ("ScopeID") REFERENCES "hopscotch_Scope" ("ScopeID");
ALTER TABLE "hopscotch_AchievementsGWKToScope" ADD CONSTRAINT "FK_hopscotch_AchievementsGWKToScope_GwkID" FOREIGN KEY ("GwkID") REFERENCES "hopscotch_AchievementsGWK" ("GwkID");
ALTER TABLE "hopscotch_ExercisesToClasses" ADD CONSTRAINT "FK_hopscotch_ExercisesToClasses_ClassID" FOREIGN KEY ("ClassID") REFERENCES "hopscotch_Classes" ("ClassID");
ALTER TABLE "hopscotch_ExercisesToClasses" ADD CONSTRAINT "FK_hopscotch_ExercisesToClasses_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToIntelligenceTypes" ADD CONSTRAINT "FK_hopscotch_ExercisesToIntelligenceTypes_IntelligenceTypeID" FOREIGN KEY ("IntelligenceTypeID") REFERENCES "hopscotch_IntelligenceTypes" ("IntelligenceTypeID");
ALTER TABLE "hopscotch_ExercisesToIntelligenceTypes" ADD CONSTRAINT "FK_hopscotch_ExercisesToIntelligenceTypes_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToMethods" ADD CONSTRAINT "FK_hopscotch_ExercisesToMethods_MethodID" FOREIGN KEY ("MethodID") REFERENCES "hopscotch_Methods" ("MethodID");
ALTER TABLE "hopscotch_ExercisesToMethods" ADD CONSTRAINT "FK_hopscotch_ExercisesToMethods_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToModes" ADD CONSTRAINT "FK_hopscotch_ExercisesToModes_ModeID" FOREIGN KEY ("ModeID") REFERENCES "hopscotch_Modes" ("ModeID");
ALTER TABLE "hopscotch_ExercisesToModes" ADD CONSTRAINT "FK_hopscotch_ExercisesToModes_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToPaths" ADD CONSTRAINT "FK_hopscotch_ExercisesToPaths_PathID" FOREIGN KEY ("PathID") REFERENCES "hopscotch_Paths" ("PathID");
ALTER TABLE "hopscotch_ExercisesToPaths" ADD CONSTRAINT "FK_hopscotch_ExercisesToPaths_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToScopes" ADD CONSTRAINT "FK_hopscotch_ExercisesToScopes_ScopeID" FOREIGN KEY ("ScopeID") REFERENCES "hopscotch_Scope" ("ScopeID");
ALTER TABLE "hopscotch_ExercisesToScopes" ADD CONSTRAINT "FK_hopscotch_ExercisesToScopes_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToTags" ADD CONSTRAINT "FK_hopscotch_ExercisesToTags_TagID" FOREIGN KEY ("TagID") REFERENCES "hopscotch_Tags" ("TagID");
ALTER TABLE "hopscotch_ExercisesToTags" ADD CONSTRAINT "FK_hopscotch_ExercisesToTags_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToTechnics" ADD CONSTRAINT "FK_hopscotch_ExercisesToTechnics_TechnicID" FOREIGN KEY ("TechnicID") REFERENCES "hopscotch_Technics" ("TechnicID");
ALTER TABLE "hopscotch_ExercisesToTechnics" ADD CONSTRAINT "FK_hopscotch_ExercisesToTechnics_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_ExercisesToUploadFiles" ADD CONSTRAINT "FK_hopscotch_ExercisesToUploadFiles_FileID" FOREIGN KEY ("FileID") REFERENCES "hopscotch_UploadFiles" ("FileID");
ALTER TABLE "hopscotch_ExercisesToUploadFiles" ADD CONSTRAINT "FK_hopscotch_ExercisesToUploadFiles_ExercisesID" FOREIGN KEY ("ExercisesID") REFERENCES "hopscotch_Exercises" ("ExercisesID");
ALTER TABLE "hopscotch_LecturesTypesToTeachers" ADD CONSTRAINT "FK_hopscotch_LecturesTypesToTeachers_TeacherID" FOREIGN KEY ("TeacherID") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_LecturesTypesToTeachers" ADD CONSTRAINT "FK_hopscotch_LecturesTypesToTeachers_LectureID" FOREIGN KEY ("LectureID") REFERENCES "hopscotch_LecturesTypes" ("LectureID");
ALTER TABLE "hopscotch_ShareExercisesToStudents" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToStudents_StudentID" FOREIGN KEY ("StudentID") REFERENCES "hopscotch_Students" ("StudentID");
ALTER TABLE "hopscotch_ShareExercisesToStudents" ADD CONSTRAINT "FK_hopscotch_ShareExercisesToStudents_ShareExerciseID" FOREIGN KEY ("ShareExerciseID") REFERENCES "hopscotch_ShareExercises" ("ID");
ALTER TABLE "hopscotch_StudentClassesToTeacher" ADD CONSTRAINT "FK_hopscotch_StudentClassesToTeacher_TeacherID" FOREIGN KEY ("TeacherID") REFERENCES "hopscotch_Teachers" ("TeacherID");
ALTER TABLE "hopscotch_StudentClassesToTeacher" ADD CONSTRAINT "FK_hopscotch_StudentClassesToTeacher_StudentClassID" FOREIGN KEY ("StudentClassID") REFERENCES "hopscotch_StudentClasses" ("StudentClassID");
ALTER TABLE "MethodToTechnics" ADD CONSTRAINT "FK_MethodToTechnics_TechnicID" FOREIGN KEY ("TechnicID") REFERENCES "hopscotch_Technics" ("TechnicID");
ALTER TABLE "MethodToTechnics" ADD CONSTRAINT "FK_MethodToTechnics_MethodID" FOREIGN KEY ("MethodID") REFERENCES "hopscotch_Methods" ("MethodID");
