-- InstantHR database schema: every table the program uses, and the rows it needs to start.
-- The SQL Server stand-in (stubs/SqlClient) runs this whole script, in one transaction, on SQLite
-- when it makes a new database. Standard types only (INT, VARCHAR(n), DATETIME, BIT, DECIMAL(19,4)).
-- ID INTEGER PRIMARY KEY is SQLite's automatic id (on SQL Server: INT IDENTITY PRIMARY KEY).
-- No GO separators, no SQL Server-only functions: SQLite reads this as it stands.

-- The one company that the program's settings belong to.
CREATE TABLE Company
(
	ID INTEGER PRIMARY KEY,
	Company VARCHAR(100),
	Product VARCHAR(50),
	Currency VARCHAR(10),
	[Key] VARCHAR(50),
	ShowWizardOnStartup BIT,
	Address1 VARCHAR(100),
	Address2 VARCHAR(100),
	City VARCHAR(50),
	State VARCHAR(50),
	Zip VARCHAR(20),
	Country VARCHAR(50),
	Phone VARCHAR(30),
	HRFolder VARCHAR(260),
	Reminders BIT,
	ReminderDays INT
);

INSERT INTO Company (Company, Product, Currency, [Key], ShowWizardOnStartup, Address1, Address2, City, State, Zip, Country, Phone, HRFolder, Reminders, ReminderDays)
VALUES ('My Company', 'HR', '$', '', 1, '', '', '', '', '', '', '', '', 0, 0);

-- One row a person, with every single-valued field. RoleMask: 1 employee, 2 applicant,
-- 4 recruiter, 8 physician. A null date is an empty date.
CREATE TABLE People
(
	ID INTEGER PRIMARY KEY,
	Title VARCHAR(20) DEFAULT '',
	FirstName VARCHAR(50) DEFAULT '',
	MiddleName VARCHAR(50) DEFAULT '',
	LastName VARCHAR(50) DEFAULT '',
	Suffix VARCHAR(20) DEFAULT '',
	Credentials VARCHAR(50) DEFAULT '',
	ListAs VARCHAR(200) DEFAULT '',
	FullName VARCHAR(200) DEFAULT '',
	RoleMask INT DEFAULT 0,
	Male BIT DEFAULT 0,
	WorkEmail VARCHAR(100) DEFAULT '',
	WorkPhone VARCHAR(30) DEFAULT '',
	Extension VARCHAR(10) DEFAULT '',
	WorkPhoneNote VARCHAR(100) DEFAULT '',
	WorkFax VARCHAR(30) DEFAULT '',
	TollFreePhone VARCHAR(30) DEFAULT '',
	MobilePhone VARCHAR(30) DEFAULT '',
	HomeOfficePhone VARCHAR(30) DEFAULT '',
	Pager VARCHAR(30) DEFAULT '',
	Note VARCHAR(2000) DEFAULT '',
	WorkAddress VARCHAR(100) DEFAULT '',
	WorkAddress2 VARCHAR(100) DEFAULT '',
	WorkCity VARCHAR(50) DEFAULT '',
	WorkState VARCHAR(50) DEFAULT '',
	WorkZip VARCHAR(20) DEFAULT '',
	WorkCountry VARCHAR(50) DEFAULT '',
	HomeEmail VARCHAR(100) DEFAULT '',
	HomePhone VARCHAR(30) DEFAULT '',
	HomeFax VARCHAR(30) DEFAULT '',
	HomeAddress VARCHAR(100) DEFAULT '',
	HomeAddress2 VARCHAR(100) DEFAULT '',
	HomeCity VARCHAR(50) DEFAULT '',
	HomeState VARCHAR(50) DEFAULT '',
	HomeZip VARCHAR(20) DEFAULT '',
	HomeCountry VARCHAR(50) DEFAULT '',
	SSN VARCHAR(20) DEFAULT '',
	DOB DATETIME,
	RaceID INT DEFAULT 0,
	MaritalStatusID INT DEFAULT 0,
	Spouse VARCHAR(100) DEFAULT '',
	Children VARCHAR(200) DEFAULT '',
	Dependents INT DEFAULT 0,
	Smoker BIT DEFAULT 0,
	Disabled BIT DEFAULT 0,
	DriverLicense VARCHAR(50) DEFAULT '',
	DriverLicenseState VARCHAR(50) DEFAULT '',
	DriverLicenseExpires DATETIME,
	CommercialDriverLicense BIT DEFAULT 0,
	InsuranceExpires DATETIME,
	I9StatusID INT DEFAULT 0,
	RenewI9Status DATETIME,
	CountryOfCitizenship VARCHAR(50) DEFAULT '',
	Visa VARCHAR(50) DEFAULT '',
	VisaExpires DATETIME,
	Passport VARCHAR(50) DEFAULT '',
	PassportExpires DATETIME,
	MilitaryServiceMask INT DEFAULT 0,
	ActiveEmployee BIT DEFAULT 0,
	Hired BIT DEFAULT 0,
	EmployeeNumber VARCHAR(50) DEFAULT '',
	DepartmentID INT DEFAULT 0,
	DivisionID INT DEFAULT 0,
	ShiftID INT DEFAULT 0,
	LocationID INT DEFAULT 0,
	ManagerID INT,
	SeniorityBegins DATETIME,
	TerminationReason VARCHAR(500) DEFAULT '',
	Rehire BIT DEFAULT 0,
	NextPerformanceReview DATETIME,
	Salaried BIT DEFAULT 0,
	OTPayMultiplier DECIMAL(19,4) DEFAULT 1.5,
	HolidayPayMultiplier DECIMAL(19,4) DEFAULT 1,
	WeekendPayMultiplier DECIMAL(19,4) DEFAULT 1,
	OTBasis INT DEFAULT 0,
	FilingStatusID INT DEFAULT 0,
	FITExemptions INT DEFAULT 0,
	DirectDeposit BIT DEFAULT 0,
	FirstPayrollPayment DECIMAL(19,4) DEFAULT 0,
	Account VARCHAR(100) DEFAULT ''
);

-- Saved tabular reports. Template 1 is the roster, which the people grid also starts with.
CREATE TABLE ReportTemplates
(
	ID INTEGER PRIMARY KEY,
	Template VARCHAR(100),
	ManagerID INT,
	NoManager BIT DEFAULT 0,
	DepartmentID INT,
	DivisionID INT,
	ShiftID INT,
	LocationID INT
);

-- The people fields (PeopleFieldEnum values) that each saved tabular report shows.
CREATE TABLE ReportTemplateFields
(
	TemplateID INT,
	FieldID INT
);

INSERT INTO ReportTemplates (ID, Template) VALUES (1, 'Roster');
INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (1, 8);
INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (1, 9);
INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (1, 59);

-- Saved export interfaces, listed under the Export menus.
CREATE TABLE Exports
(
	ID INTEGER PRIMARY KEY,
	Interface VARCHAR(100),
	ShowFilter BIT DEFAULT 0,
	Separator VARCHAR(10) DEFAULT ','
);

-- Security: a login in a group gets the group's rights; a login in no group has every right.
-- ObjectID is a PermissionObjectEnum, PermissionAttributeRWEnum, PermissionAttributeRWCDEnum or
-- PermissionAttributeREnum value; Rights holds the bits Read 1, Write 2, Create 4, Delete 8.
CREATE TABLE SecurityGroups
(
	ID INTEGER PRIMARY KEY,
	Name VARCHAR(100)
);

CREATE TABLE SecurityGroupPermissions
(
	GroupID INT,
	ObjectID INT,
	Rights INT
);

CREATE TABLE Logins
(
	Login VARCHAR(100),
	GroupID INT,
	PersonID INT
);

-- The company's lookup lists: each is an ID and a Name.
CREATE TABLE Departments (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Divisions (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Locations (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Shifts (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Races (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE MaritalStatuses (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE I9Statuses (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE JobCategories (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE InjuryTypes (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE InjuryResults (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Unions (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Trainings (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Certifications (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Tests (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Skills (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE EmployeeReviewRatings (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE EmployeeReviewTypes (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE SuccessionStages (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE ChecklistExitItems (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE Periods (ID INTEGER PRIMARY KEY, Name VARCHAR(100));

-- Positions (jobs) with their pay range per pay period, and the company's holidays.
CREATE TABLE Positions (ID INTEGER PRIMARY KEY, Name VARCHAR(100), PayMin DECIMAL(19,4) DEFAULT 0, PayMax DECIMAL(19,4) DEFAULT 0, PeriodID INT DEFAULT 0);
CREATE TABLE Holidays (ID INTEGER PRIMARY KEY, Name VARCHAR(100), Date DATETIME);

-- The pay periods that pay amounts are given per.
INSERT INTO Periods (Name) VALUES ('Hour');
INSERT INTO Periods (Name) VALUES ('Day');
INSERT INTO Periods (Name) VALUES ('Week');
INSERT INTO Periods (Name) VALUES ('Two Weeks');
INSERT INTO Periods (Name) VALUES ('Half Month');
INSERT INTO Periods (Name) VALUES ('Month');
INSERT INTO Periods (Name) VALUES ('Year');

-- An employee's status history and position history, keyed by the person. A status
-- that is not Active ends employment (the hire wizard offers the active ones, termination
-- records the first that is not).
CREATE TABLE EmploymentStatuses (ID INTEGER PRIMARY KEY, Name VARCHAR(100), Active BIT DEFAULT 1);
CREATE TABLE EmployeeStatusHistory (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, StatusID INT, Note VARCHAR(200) DEFAULT '');
CREATE TABLE EmployeePositions (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, PositionID INT, Pay DECIMAL(19,4) DEFAULT 0, PeriodID INT, Note VARCHAR(200) DEFAULT '');

INSERT INTO EmploymentStatuses (Name, Active) VALUES ('Full-time', 1);
INSERT INTO EmploymentStatuses (Name, Active) VALUES ('Part-time', 1);
INSERT INTO EmploymentStatuses (Name, Active) VALUES ('Temporary', 1);
INSERT INTO EmploymentStatuses (Name, Active) VALUES ('Terminated', 0);

-- The person window's list tabs, each a table of rows keyed by the person. The
-- custom fields for people are defined in PersonCustomFields; a person's values are in
-- PersonCustomFieldValues. A succession row says that SuccessorID succeeds PersonID. An exit
-- checklist row records one of the company's ChecklistExitItems for the person.
CREATE TABLE EmergencyContacts (ID INTEGER PRIMARY KEY, PersonID INT, Name VARCHAR(100), Relationship VARCHAR(50), HomePhone VARCHAR(30), WorkPhone VARCHAR(30), MobilePhone VARCHAR(30));
CREATE TABLE EmployeeCommunications (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, Type VARCHAR(50), Subject VARCHAR(200), Note VARCHAR(2000));
CREATE TABLE PersonCustomFields (ID INTEGER PRIMARY KEY, Name VARCHAR(100), FieldType VARCHAR(20) DEFAULT 'Text');
CREATE TABLE PersonCustomFieldValues (ID INTEGER PRIMARY KEY, PersonID INT, FieldID INT, Value VARCHAR(500));
CREATE TABLE PersonEmployers (ID INTEGER PRIMARY KEY, PersonID INT, Employer VARCHAR(100), Title VARCHAR(100), Started DATETIME, Ended DATETIME, Note VARCHAR(500));
CREATE TABLE PersonSkills (ID INTEGER PRIMARY KEY, PersonID INT, SkillID INT, Note VARCHAR(200));
CREATE TABLE PersonUnions (ID INTEGER PRIMARY KEY, PersonID INT, UnionID INT, Joined DATETIME, Note VARCHAR(200));
CREATE TABLE EmployeeSuccessors (ID INTEGER PRIMARY KEY, PersonID INT, SuccessorID INT, StageID INT, Note VARCHAR(200));
CREATE TABLE EmployeeReviews (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, TypeID INT, RatingID INT, Reviewer VARCHAR(100), Note VARCHAR(2000));
CREATE TABLE PersonTests (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, TestID INT, Score VARCHAR(50), Note VARCHAR(200));
CREATE TABLE PersonTrainings (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, TrainingID INT, Note VARCHAR(200));
CREATE TABLE PersonEducation (ID INTEGER PRIMARY KEY, PersonID INT, School VARCHAR(100), Degree VARCHAR(100), Major VARCHAR(100), Graduated DATETIME);
CREATE TABLE PersonCertifications (ID INTEGER PRIMARY KEY, PersonID INT, CertificationID INT, Certified DATETIME, Expires DATETIME, Note VARCHAR(200));
CREATE TABLE PersonContinuingEducation (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, Course VARCHAR(100), Credits DECIMAL(19,4), Note VARCHAR(200));
CREATE TABLE EmployeeChecklistExit (ID INTEGER PRIMARY KEY, PersonID INT, ItemID INT, Done BIT, Date DATETIME, Note VARCHAR(200));

-- Batches. A batch is a numbered set of person IDs (BAMUtilities.Batch) that the people
-- grid and the tabular reports then read.
CREATE TABLE Batches (ID INTEGER PRIMARY KEY, Created DATETIME);
CREATE TABLE BatchPeople (BatchID INT, PersonID INT);

-- The leave accrual plans each employee is in.
CREATE TABLE EmployeeLeavePlans (ID INTEGER PRIMARY KEY, PersonID INT, PlanID INT);

-- The company's equipment. A piece is checked out to the person PersonID since the date
-- CheckedOut; both are NULL while it is available.
CREATE TABLE Equipment (ID INTEGER PRIMARY KEY, Description VARCHAR(100), SerialNumber VARCHAR(50) DEFAULT '', Value DECIMAL(19,4) DEFAULT 0, PurchaseDate DATETIME, PersonID INT, CheckedOut DATETIME);

-- Timecards and tasks. Timecards: one entry a row, a person's Date with the time of day
-- they came in and left (TimeIn, TimeOut: only their time part counts; null when only the hours
-- were given) and the Hours worked (out less in where both are given). Tasks: a Subject due on
-- a Due date, about a person (PersonID, null for none), added by the login AssignedBy for
-- AssignedTo (a login or a name); Completed 1 is closed, 0 open.
CREATE TABLE Timecards (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, TimeIn DATETIME, TimeOut DATETIME, Hours DECIMAL(19,4));
CREATE TABLE Tasks (ID INTEGER PRIMARY KEY, Subject VARCHAR(200), Due DATETIME, PersonID INT, AssignedBy VARCHAR(100), AssignedTo VARCHAR(100), Completed BIT DEFAULT 0);

-- The forms only the hidden Todo menu reaches. The chart of accounts; the payroll checks
-- cut for a pay date; the applicant stages an applicant's record picks from.
CREATE TABLE Accounts (ID INTEGER PRIMARY KEY, Name VARCHAR(100), Number VARCHAR(20), AccountType VARCHAR(20));
CREATE TABLE PayrollChecks (ID INTEGER PRIMARY KEY, PersonID INT, PayDate DATETIME, Amount DECIMAL(19,4));
CREATE TABLE ApplicantStages (ID INTEGER PRIMARY KEY, Name VARCHAR(100));

-- The People columns (Field) of each export interface, in order (Position).
CREATE TABLE ExportFields (ExportID INT, Position INT, Field VARCHAR(50));


-- The company's benefits, each employee's enrolment in them and COBRA continuation.
-- A benefit is standard (TDRP 0: EmployeeCost and EmployerCost are amounts a month in the
-- company's currency) or a tax-deferred retirement plan (TDRP 1: they are contributions in
-- percent of pay). An employee's pay is not kept here: it is the latest EmployeePositions row
-- (Pay per PeriodID), and those rows are the compensation history; People.Salaried is the basis.
-- EmployeeCOBRA holds at most one row a person; EmployeeCOBRABenefits the benefits it continues,
-- each with its premium a month.
CREATE TABLE Benefits (ID INTEGER PRIMARY KEY, Name VARCHAR(100), Provider VARCHAR(100) DEFAULT '', TDRP BIT DEFAULT 0, EmployeeCost DECIMAL(19,4) DEFAULT 0, EmployerCost DECIMAL(19,4) DEFAULT 0);
CREATE TABLE EmployeeBenefits (ID INTEGER PRIMARY KEY, PersonID INT, BenefitID INT, Enrolled BIT DEFAULT 0, Started DATETIME);
CREATE TABLE EmployeeCOBRA (ID INTEGER PRIMARY KEY, PersonID INT, QualifyingEvent VARCHAR(100), EventDate DATETIME, CoverageBegins DATETIME, CoverageEnds DATETIME);
CREATE TABLE EmployeeCOBRABenefits (ID INTEGER PRIMARY KEY, PersonID INT, BenefitID INT, Continued BIT DEFAULT 0, Premium DECIMAL(19,4) DEFAULT 0);

-- Types of leave, accrual plans (Hours of TypeID earned each completed PeriodID since the
-- person's SeniorityBegins), FMLA qualifying events; per person: leave taken or scheduled
-- (Start to Stop, Hours in all), FMLA leave, tardies (Minutes late) and earned adjustments.
CREATE TABLE LeaveTypes (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE LeavePlans (ID INTEGER PRIMARY KEY, Name VARCHAR(100), TypeID INT, Hours DECIMAL(19,4) DEFAULT 0, PeriodID INT);
CREATE TABLE QualifyingEvents (ID INTEGER PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE EmployeeLeave (ID INTEGER PRIMARY KEY, PersonID INT, TypeID INT, Start DATETIME, Stop DATETIME, Hours DECIMAL(19,4), Note VARCHAR(200) DEFAULT '');
CREATE TABLE EmployeeFMLA (ID INTEGER PRIMARY KEY, PersonID INT, EventID INT, Start DATETIME, Stop DATETIME, Hours DECIMAL(19,4), Note VARCHAR(200) DEFAULT '');
CREATE TABLE EmployeeTardies (ID INTEGER PRIMARY KEY, PersonID INT, Date DATETIME, Minutes INT, Note VARCHAR(200) DEFAULT '');
CREATE TABLE EmployeeLeaveEarned (ID INTEGER PRIMARY KEY, PersonID INT, TypeID INT, Date DATETIME, Hours DECIMAL(19,4), Note VARCHAR(200) DEFAULT '');
INSERT INTO LeaveTypes (Name) VALUES ('Vacation');
INSERT INTO LeaveTypes (Name) VALUES ('Sick');
INSERT INTO LeaveTypes (Name) VALUES ('Personal');
INSERT INTO QualifyingEvents (Name) VALUES ('Birth or adoption of a child');
INSERT INTO QualifyingEvents (Name) VALUES ('Care of a seriously ill family member');
INSERT INTO QualifyingEvents (Name) VALUES ('Own serious health condition');


-- The EEOC job category of each position, set in Reports > Employment > EEO-1; an
-- employee's is that of the latest position.
CREATE TABLE PositionJobCategories (PositionID INT, JobCategoryID INT);
