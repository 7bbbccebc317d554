-- Tables and stored procedures of the back end, for MariaDB standing in for SQL Server.
-- Every procedure dispatches on Command; scripts/start loads this file on each start.

CREATE TABLE IF NOT EXISTS Client_Login (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Created_By INT NOT NULL DEFAULT 0,
  Updated_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Full_Name VARCHAR(200),
  Email VARCHAR(200),
  Contact VARCHAR(50),
  UserName VARCHAR(200),
  Password VARCHAR(200),
  User_Type INT NOT NULL DEFAULT 0,
  ClientId INT NOT NULL DEFAULT 0,
  Login_Type INT NOT NULL DEFAULT 0,
  Login_For INT NOT NULL DEFAULT 0,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Client_Community_Users LIKE Client_Login;

CREATE TABLE IF NOT EXISTS Client_MenuTabs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Created_By INT NOT NULL DEFAULT 0,
  Updated_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ClientId INT NOT NULL,
  Menu_Name VARCHAR(200),
  Menu_Icon VARCHAR(200),
  Menu_URL VARCHAR(500),
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Client_Info (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  InstituteId INT NOT NULL DEFAULT 0,
  InstituteName VARCHAR(200),
  Client_ContactEmail VARCHAR(200),
  Client_WebDemoLink VARCHAR(500),
  Client_HostedWebLink VARCHAR(500),
  IsInDevelopmentMode TINYINT(1) NOT NULL DEFAULT 0,
  Completed_Date VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS Training_Class_Scheduler (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Scheduler_For INT NOT NULL DEFAULT 0,
  Schedule_Date DATETIME,
  Training_Time_From VARCHAR(50),
  Training_Time_To VARCHAR(50),
  Training_Subject VARCHAR(500),
  Training_Description TEXT,
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Student_Career (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Added_Date DATETIME,
  Career_Subject VARCHAR(500),
  Description TEXT,
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Client_ImageGallery (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Uploaded_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Uploaded_By INT NOT NULL DEFAULT 0,
  ClientID INT NOT NULL DEFAULT 0,
  MediaType INT NOT NULL DEFAULT 0,
  ImageName VARCHAR(500),
  ImagePath VARCHAR(500),
  GalleryID INT NOT NULL DEFAULT 0,
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Gallery_Categories (
  id INT AUTO_INCREMENT PRIMARY KEY,
  client_id INT NOT NULL DEFAULT 0,
  category_name VARCHAR(200),
  ParentCategryID INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Academy_Registration (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Reg_Type INT NOT NULL DEFAULT 0,
  Name VARCHAR(200),
  Contact VARCHAR(50),
  Email VARCHAR(200),
  DOB DATETIME,
  Address VARCHAR(500),
  CourseDetails VARCHAR(500),
  PersonalDetailsJSON TEXT,
  School_CollegeName VARCHAR(200),
  School_CollegeTiming VARCHAR(100),
  UserName VARCHAR(200),
  Password VARCHAR(200),
  Student_ID INT NOT NULL DEFAULT 0,
  StudentUsername VARCHAR(200),
  ChildName VARCHAR(200),
  IsSubmitted TINYINT(1) NOT NULL DEFAULT 0,
  IsActive TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Academy_Attendance (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Student_ID INT NOT NULL,
  Attendance_On DATE NOT NULL,
  UNIQUE KEY one_mark_a_day (Student_ID, Attendance_On)
);

CREATE TABLE IF NOT EXISTS Academy_Reviews (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Added_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  StudentID INT NOT NULL,
  Rating INT NOT NULL DEFAULT 0,
  Review TEXT
);

CREATE TABLE IF NOT EXISTS Academy_Enquiries (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Enquired_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FullName VARCHAR(200),
  EmailID VARCHAR(200),
  Contact VARCHAR(50),
  Age INT NOT NULL DEFAULT 0,
  LookingFor VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS Lantavio_Activity (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Created_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Activity_Name VARCHAR(200),
  Activity_By VARCHAR(200),
  Activity_Description TEXT,
  Activity_Picture VARCHAR(500),
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Lantavio_Campaign (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Created_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Campaign_Name VARCHAR(200),
  Campaign_Location VARCHAR(200),
  Campaign_Address VARCHAR(500),
  Campaign_Date DATETIME,
  Campaign_Time_From VARCHAR(50),
  Campaign_Time_To VARCHAR(50),
  Campaign_Description TEXT,
  Campaign_Picture VARCHAR(500),
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Lantavio_Gallery LIKE Client_ImageGallery;
CREATE TABLE IF NOT EXISTS Political_Activity LIKE Lantavio_Activity;
CREATE TABLE IF NOT EXISTS Political_Campaign LIKE Lantavio_Campaign;
CREATE TABLE IF NOT EXISTS Political_Gallery LIKE Client_ImageGallery;

CREATE TABLE IF NOT EXISTS Matrix_About (
  id INT AUTO_INCREMENT PRIMARY KEY,
  About_Content TEXT
);

CREATE TABLE IF NOT EXISTS Matrix_Services (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ServiceName VARCHAR(200),
  ServiceIcon VARCHAR(500),
  ServicePicture VARCHAR(500),
  ServiceDescription TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Matrix_Portfolio (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ProjectName VARCHAR(200),
  ProjectType VARCHAR(200),
  ProjectDemoLink VARCHAR(500),
  ProjectPicture VARCHAR(500),
  ProjectDescription TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Matrix_FAQ (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FAQ_Ques TEXT,
  FAQ_Description TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Matrix_Blogs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ClientID INT NOT NULL DEFAULT 0,
  Blog_Subject VARCHAR(500),
  Blog_Picture VARCHAR(500),
  Blog_Description TEXT,
  BlogPlainContent TEXT,
  BlogSeoLink VARCHAR(500),
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Eagles_Blog LIKE Matrix_Blogs;

CREATE TABLE IF NOT EXISTS Seo_Keywords (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Client_Id INT NOT NULL DEFAULT 0,
  Seo_datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Seo_id INT NOT NULL DEFAULT 0,
  Seo_subject VARCHAR(200),
  AreaName VARCHAR(200),
  Seo_keyword TEXT,
  Meta_description TEXT,
  Page_title VARCHAR(500),
  Meta_keywords TEXT
);

CREATE TABLE IF NOT EXISTS Evvemex_Courses (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CourseName VARCHAR(200),
  CourseDuration VARCHAR(100),
  CourseFees DECIMAL(12,2) NOT NULL DEFAULT 0,
  CoursePicture VARCHAR(500),
  CourseDescription TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Excellent_Courses LIKE Evvemex_Courses;

CREATE TABLE IF NOT EXISTS Excellent_TeacherDetails (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  TeacherName VARCHAR(200),
  TeacherPicture VARCHAR(500),
  TeacherDescription TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Excellent_Tutorial (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  TutorialName VARCHAR(200),
  TutorialPath VARCHAR(500),
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Client_Testimonial (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ClientID INT NOT NULL DEFAULT 0,
  TestimonialName VARCHAR(200),
  Testimonial_Picture VARCHAR(500),
  TestimonialContent TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Calverix_Registration (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  LastLogin_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  User_PhoneNo VARCHAR(50) NOT NULL,
  UserPassword VARCHAR(200),
  RegisteredFor INT NOT NULL DEFAULT 0,
  IsProfileCompleted TINYINT(1) NOT NULL DEFAULT 0,
  IsTerms_ConditionsAccepted TINYINT(1) NOT NULL DEFAULT 0,
  Status TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Calverix_UserDetails (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID INT NOT NULL,
  Full_Name VARCHAR(200),
  EmailID VARCHAR(200),
  MobileNo VARCHAR(50),
  ProfilePicture VARCHAR(500),
  UserDetails TEXT,
  IsCompleted TINYINT(1) NOT NULL DEFAULT 0,
  IsAptitudeCompleted TINYINT(1) NOT NULL DEFAULT 0,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Calverix_FAQ (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Update_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FAQ_Type INT NOT NULL DEFAULT 0,
  FAQ_Question TEXT,
  FAQ_Answer TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Calverix_Courses LIKE Evvemex_Courses;

CREATE TABLE IF NOT EXISTS Calverix_Blogs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_By INT NOT NULL DEFAULT 0,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_By INT NOT NULL DEFAULT 0,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Blog_Subject VARCHAR(500),
  Blog_Picture VARCHAR(500),
  Blog_Description TEXT,
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Calverix_AptitudeQuestions (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  AptitudeType INT NOT NULL DEFAULT 0,
  AptitudeQuestion TEXT,
  Aptitude_Op_1 VARCHAR(500),
  Aptitude_Op_2 VARCHAR(500),
  Aptitude_Op_3 VARCHAR(500),
  Aptitude_Op_4 VARCHAR(500),
  Status TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Calverix_AptitudeAnswers (
  id INT AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  QuestionID INT NOT NULL,
  Answer VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS Calverix_TeacherSchedule (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Updated_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID INT NOT NULL,
  Batch_Schedule_Date DATETIME,
  Batch_Timings VARCHAR(100),
  Batch_Student_Name VARCHAR(200),
  Batch_Student_Mobile VARCHAR(50),
  Batch_Place_Address VARCHAR(500),
  Batch_Payment_Amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  Batch_Payment_Date DATETIME,
  IsBatchAttained TINYINT(1) NOT NULL DEFAULT 0,
  IsPaymentCleared TINYINT(1) NOT NULL DEFAULT 0,
  IsPaymentReceived_By_Teacher TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Client_Enquiries (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ClientID INT NOT NULL DEFAULT 0,
  Enquired_On DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FullName VARCHAR(200),
  EmailID VARCHAR(200),
  Contact VARCHAR(50),
  LookingFor VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS Eagle_Packages (
  id INT AUTO_INCREMENT PRIMARY KEY,
  Created_Datetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PackageName VARCHAR(200),
  PackagePrice DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Eagle_PackageFeatures (
  id INT AUTO_INCREMENT PRIMARY KEY,
  PackageID INT NOT NULL,
  ItemType VARCHAR(200),
  FeatureName VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS Eagle_Registration (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CreatedDateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UpdatedDateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FullName VARCHAR(200),
  Gender VARCHAR(20),
  DOB VARCHAR(50),
  Email VARCHAR(200),
  Mobile VARCHAR(50),
  PAN VARCHAR(20),
  Address_Proof VARCHAR(500),
  Nominee_Name VARCHAR(200),
  Nominee_Age INT NOT NULL DEFAULT 0,
  Nominee_Relation VARCHAR(100),
  RefCode VARCHAR(100)
);

DELIMITER //

CREATE OR REPLACE PROCEDURE Sp_Client_CoreLogin_WB_Operations(
  IN Command VARCHAR(50), IN EmailORUserName VARCHAR(200), IN Password VARCHAR(200),
  IN id INT, IN UpdatedPassword VARCHAR(200))
BEGIN
  IF Command = 'UserLogin' THEN
    SELECT l.* FROM Client_Login l
     WHERE (l.Email = EmailORUserName OR l.UserName = EmailORUserName)
       AND l.Password = Password AND l.Status = 1
     LIMIT 1;
  ELSEIF Command = 'Changed_Password' THEN
    UPDATE Client_Login l SET l.Password = UpdatedPassword, l.Updated_On = NOW()
     WHERE l.id = id AND l.Password = Password;
  ELSEIF Command = 'GetMenuTabsAsClientID' THEN
    SELECT m.* FROM Client_MenuTabs m;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Client_Community(
  IN Command VARCHAR(50), IN Email_Id VARCHAR(200), IN Password VARCHAR(200),
  IN Full_Name VARCHAR(200), IN Contact VARCHAR(50), IN UserName VARCHAR(200), IN Login_For INT)
BEGIN
  IF Command = 'UserLogin' THEN
    SELECT u.* FROM Client_Community_Users u
     WHERE u.Email = Email_Id AND u.Password = Password AND u.Status = 1
     LIMIT 1;
  ELSEIF Command = 'AddUsers' THEN
    INSERT INTO Client_Community_Users (Full_Name, Email, Contact, UserName, Password, Login_For)
    VALUES (Full_Name, Email_Id, Contact, UserName, Password, Login_For);
  ELSEIF Command = 'GetUsers' THEN
    SELECT u.* FROM Client_Community_Users u WHERE Login_For = 0 OR u.Login_For = Login_For;
  ELSEIF Command = 'GetClients' THEN
    SELECT c.* FROM Client_Info c;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Client_Welbebex_WB_Operations(
  IN Command VARCHAR(50), IN id INT, IN Scheduler_For INT, IN Schedule_Date DATETIME,
  IN Training_Time_From VARCHAR(50), IN Training_Time_To VARCHAR(50), IN Training_Subject VARCHAR(500),
  IN Training_Description TEXT, IN IsActive TINYINT(1), IN Added_Date DATETIME,
  IN Career_Subject VARCHAR(500), IN Description TEXT)
BEGIN
  IF Command = 'AddSchedule' THEN
    INSERT INTO Training_Class_Scheduler (Scheduler_For, Schedule_Date, Training_Time_From, Training_Time_To,
      Training_Subject, Training_Description, IsActive)
    VALUES (Scheduler_For, Schedule_Date, Training_Time_From, Training_Time_To,
      Training_Subject, Training_Description, 1);
  ELSEIF Command = 'GetSchedule' THEN
    SELECT t.* FROM Training_Class_Scheduler t WHERE t.Scheduler_For = Scheduler_For;
  ELSEIF Command = 'GetActiveSchedule' THEN
    SELECT t.* FROM Training_Class_Scheduler t
     WHERE t.Scheduler_For = Scheduler_For AND t.IsActive = IsActive;
  ELSEIF Command = 'UpdateSchedule' THEN
    UPDATE Training_Class_Scheduler t SET t.Schedule_Date = Schedule_Date,
      t.Training_Time_From = Training_Time_From, t.Training_Time_To = Training_Time_To,
      t.Training_Subject = Training_Subject, t.Training_Description = Training_Description,
      t.IsActive = IsActive
     WHERE t.id = id;
  ELSEIF Command = 'DeleteSchedule' THEN
    DELETE t FROM Training_Class_Scheduler t WHERE t.id = id;
  ELSEIF Command = 'AddCareer' THEN
    INSERT INTO Student_Career (Added_Date, Career_Subject, Description, IsActive)
    VALUES (Added_Date, Career_Subject, Description, IsActive);
  ELSEIF Command = 'GetCareer' THEN
    SELECT c.* FROM Student_Career c WHERE c.IsActive = IsActive;
  ELSEIF Command = 'UpdateCareer' THEN
    UPDATE Student_Career c SET c.Added_Date = Added_Date, c.Career_Subject = Career_Subject,
      c.Description = Description, c.IsActive = IsActive
     WHERE c.id = id;
  ELSEIF Command = 'DeleteCareer' THEN
    DELETE c FROM Student_Career c WHERE c.id = id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Client_ImageGallery(
  IN Command VARCHAR(50), IN id INT, IN Uploaded_By INT, IN ClientID INT, IN ImageName VARCHAR(500),
  IN ImagePath VARCHAR(500), IN IsActive TINYINT(1), IN CategoryName VARCHAR(200),
  IN ParentCategryID INT, IN webRequest INT, IN CategoryID INT)
BEGIN
  IF Command = 'AddPictures' THEN
    INSERT INTO Client_ImageGallery (Uploaded_On, Uploaded_By, ClientID, ImageName, ImagePath, IsActive)
    VALUES (NOW(), Uploaded_By, ClientID, ImageName, ImagePath, 1);
  ELSEIF Command = 'ViewPictures' THEN
    SELECT g.* FROM Client_ImageGallery g WHERE g.ClientID = ClientID;
  ELSEIF Command = 'UpdatePictures' THEN
    UPDATE Client_ImageGallery g SET g.IsActive = IsActive WHERE g.id = id;
  ELSEIF Command = 'DeletePictures' THEN
    DELETE g FROM Client_ImageGallery g WHERE g.id = id;
  ELSEIF Command = 'Insert' THEN
    INSERT INTO Gallery_Categories (client_id, category_name, ParentCategryID)
    VALUES (ClientID, CategoryName, IFNULL(ParentCategryID, 0));
  ELSEIF Command = 'Update' THEN
    UPDATE Gallery_Categories c SET c.category_name = CategoryName,
      c.ParentCategryID = IFNULL(ParentCategryID, 0)
     WHERE c.id = id;
  ELSEIF Command = 'Delete' THEN
    DELETE c FROM Gallery_Categories c WHERE c.id = id;
  ELSEIF Command = 'GetCategory' THEN
    SELECT c.*, (SELECT COUNT(*) FROM Gallery_Categories s WHERE s.ParentCategryID = c.id) AS FolderCount
      FROM Gallery_Categories c WHERE c.client_id = ClientID AND c.ParentCategryID = 0;
  ELSEIF Command = 'GetSubCategory' THEN
    SELECT c.*, p.category_name AS ParentCategoryName
      FROM Gallery_Categories c JOIN Gallery_Categories p ON p.id = c.ParentCategryID
     WHERE c.client_id = ClientID AND c.ParentCategryID = ParentCategryID;
  ELSEIF Command = 'GetPictureByFolder' THEN
    SELECT g.*, c.category_name AS CategoryName
      FROM Client_ImageGallery g JOIN Gallery_Categories c ON c.id = g.GalleryID
     WHERE g.ClientID = ClientID AND g.GalleryID = CategoryID;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Client_ObvoVik_WB_Operations(
  IN Command VARCHAR(50), IN id INT, IN Reg_Type INT, IN CourseDetails VARCHAR(500), IN Name VARCHAR(200),
  IN Contact VARCHAR(50), IN Email VARCHAR(200), IN DOB DATETIME, IN Address VARCHAR(500),
  IN PersonalDetailsJSON TEXT, IN School_CollegeName VARCHAR(200), IN School_CollegeTiming VARCHAR(100),
  IN UserName VARCHAR(200), IN Password VARCHAR(200), IN Student_ID INT, IN IsSubmitted TINYINT(1),
  IN IsActive TINYINT(1), IN StudentUsername VARCHAR(200), IN Created_On DATE, IN Rating INT,
  IN Review TEXT, IN Age INT)
BEGIN
  IF Command = 'AddCommunity' THEN
    INSERT INTO Academy_Registration (Reg_Type, CourseDetails, Name, Contact, Email, DOB, Address,
      PersonalDetailsJSON, School_CollegeName, School_CollegeTiming, UserName, Password, Student_ID,
      IsSubmitted, IsActive, StudentUsername)
    VALUES (Reg_Type, CourseDetails, Name, Contact, Email, DOB, Address,
      PersonalDetailsJSON, School_CollegeName, School_CollegeTiming, UserName, Password, Student_ID,
      IsSubmitted, IsActive, StudentUsername);
  ELSEIF Command = 'UpdateCommunity' THEN
    -- No Password keeps the stored one: the service's answers leave it out, so an edit lacks it.
    UPDATE Academy_Registration r SET r.Reg_Type = Reg_Type, r.CourseDetails = CourseDetails,
      r.Name = Name, r.Contact = Contact, r.Email = Email, r.DOB = DOB, r.Address = Address,
      r.PersonalDetailsJSON = PersonalDetailsJSON, r.School_CollegeName = School_CollegeName,
      r.School_CollegeTiming = School_CollegeTiming, r.UserName = UserName,
      r.Password = COALESCE(NULLIF(Password, ''), r.Password),
      r.StudentUsername = StudentUsername, r.IsActive = IsActive, r.Updated_On = NOW()
     WHERE r.id = id;
  ELSEIF Command = 'GetCommnunity' THEN
    SELECT r.* FROM Academy_Registration r;
  ELSEIF Command = 'GetUserByIdandType' THEN
    SELECT r.* FROM Academy_Registration r WHERE r.id = id AND r.Reg_Type = Reg_Type;
  ELSEIF Command = 'AddAttendance' THEN
    INSERT IGNORE INTO Academy_Attendance (Student_ID, Attendance_On) VALUES (Student_ID, Created_On);
  ELSEIF Command = 'GetStudentListForMarking' THEN
    SELECT a.id, r.id AS StudentID, r.Name, a.Attendance_On,
      (SELECT COUNT(*) FROM Academy_Attendance d WHERE d.Student_ID = r.id) AS DayCount
      FROM Academy_Registration r
      LEFT JOIN Academy_Attendance a ON a.Student_ID = r.id AND a.Attendance_On = Created_On
     WHERE r.IsActive = 1;
  ELSEIF Command = 'GetAttendanceByStudents' THEN
    SELECT a.id, a.Student_ID AS StudentID, r.Name, a.Attendance_On
      FROM Academy_Attendance a JOIN Academy_Registration r ON r.id = a.Student_ID
     WHERE a.Student_ID = Student_ID ORDER BY a.Attendance_On;
  ELSEIF Command = 'AddReviews' THEN
    INSERT INTO Academy_Reviews (Added_On, StudentID, Rating, Review)
    VALUES (Created_On, Student_ID, Rating, Review);
  ELSEIF Command = 'GetReviewsByStudentID' THEN
    SELECT v.* FROM Academy_Reviews v WHERE Student_ID = 0 OR v.StudentID = Student_ID;
  ELSEIF Command = 'AddEnquiries' THEN
    INSERT INTO Academy_Enquiries (FullName, EmailID, Contact, Age, LookingFor)
    VALUES (Name, Email, Contact, Age, CourseDetails);
  ELSEIF Command = 'GetEnquiries' THEN
    SELECT e.* FROM Academy_Enquiries e;
  ELSEIF Command = 'GetLatestAdvertisement' THEN
    SELECT g.* FROM Client_ImageGallery g WHERE g.IsActive = 1 ORDER BY g.Uploaded_On DESC, g.id DESC;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Misc_Actions_Lantavio(
  IN command VARCHAR(50), IN action_type VARCHAR(50), IN id INT)
BEGIN
  DECLARE home TINYINT(1) DEFAULT command = 'GetHomeLantavioModules';
  IF action_type = 'activities' THEN
    SELECT a.* FROM Lantavio_Activity a WHERE IF(home, a.Status = 1, a.id = id);
  ELSEIF action_type = 'campaigns' THEN
    SELECT c.* FROM Lantavio_Campaign c WHERE IF(home, c.Status = 1, c.id = id);
  ELSEIF action_type = 'gallery' THEN
    SELECT g.* FROM Lantavio_Gallery g WHERE IF(home, g.IsActive = 1, g.id = id);
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Misc_Actions_Political(
  IN command VARCHAR(50), IN action_type VARCHAR(50), IN id INT)
BEGIN
  DECLARE home TINYINT(1) DEFAULT command = 'GetHomePoliticalModules';
  IF action_type = 'activities' THEN
    SELECT a.* FROM Political_Activity a WHERE IF(home, a.Status = 1, a.id = id);
  ELSEIF action_type = 'campaigns' THEN
    SELECT c.* FROM Political_Campaign c WHERE IF(home, c.Status = 1, c.id = id);
  ELSEIF action_type = 'gallery' THEN
    SELECT g.* FROM Political_Gallery g WHERE IF(home, g.IsActive = 1, g.id = id);
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Matrix_CMS(
  IN Command VARCHAR(50), IN LinkAreaName VARCHAR(200), IN LinkArticleName VARCHAR(500),
  IN SeoType VARCHAR(200), IN ClientID INT)
BEGIN
  IF Command = 'GetAbout' THEN
    SELECT a.* FROM Matrix_About a ORDER BY a.id LIMIT 1;
  ELSEIF Command = 'GetAllServices' THEN
    SELECT v.* FROM Matrix_Services v;
  ELSEIF Command = 'GetAllPortfolio' THEN
    SELECT p.* FROM Matrix_Portfolio p;
  ELSEIF Command = 'GetFAQ' THEN
    SELECT f.* FROM Matrix_FAQ f;
  ELSEIF Command = 'GetBlog' THEN
    SELECT b.* FROM Matrix_Blogs b;
  ELSEIF Command = 'GetBlogByLink' THEN
    SELECT b.*, k.Page_title AS page_title, k.Meta_description AS meta_description, k.Meta_keywords AS meta_keywords
      FROM Matrix_Blogs b
      LEFT JOIN Seo_Keywords k ON k.Seo_id = b.id AND k.Seo_subject = SeoType
       AND k.AreaName = LinkAreaName AND k.Client_Id = ClientID
     WHERE b.BlogSeoLink = LinkArticleName;
  END IF;
END //

CREATE OR REPLACE PROCEDURE sp_tbl_SEO_Tool(
  IN command VARCHAR(50), IN id INT, IN ClientID INT, IN seo_subject VARCHAR(200), IN seo_id INT,
  IN seo_keyword TEXT, IN meta_description TEXT, IN meta_keywords TEXT, IN page_title VARCHAR(500),
  IN AreaName VARCHAR(200), IN seoTableName VARCHAR(100))
BEGIN
  IF command = 'Insert' THEN
    INSERT INTO Seo_Keywords (Client_Id, Seo_id, Seo_subject, AreaName, Seo_keyword, Meta_description, Page_title, Meta_keywords)
    VALUES (ClientID, seo_id, seo_subject, AreaName, seo_keyword, meta_description, page_title, meta_keywords);
  ELSEIF command = 'Update' THEN
    UPDATE Seo_Keywords k SET k.Client_Id = ClientID, k.Seo_id = seo_id, k.Seo_subject = seo_subject,
      k.AreaName = AreaName, k.Seo_keyword = seo_keyword, k.Meta_description = meta_description,
      k.Page_title = page_title, k.Meta_keywords = meta_keywords, k.Seo_datetime = NOW()
     WHERE k.id = id;
  ELSEIF command = 'Delete' THEN
    DELETE k FROM Seo_Keywords k WHERE k.id = id;
  ELSEIF command = 'get_keywords' THEN
    SELECT k.* FROM Seo_Keywords k
     WHERE k.Seo_subject = seo_subject AND (seo_id = 0 OR k.Seo_id = seo_id)
       AND (ClientID = 0 OR k.Client_Id = ClientID);
  ELSEIF command = 'GetSeoLink' THEN
    SELECT CASE seoTableName
      WHEN 'Matrix_Blogs' THEN (SELECT b.BlogSeoLink FROM Matrix_Blogs b WHERE b.id = seo_id)
      WHEN 'Eagles_Blog' THEN (SELECT b.BlogSeoLink FROM Eagles_Blog b WHERE b.id = seo_id)
    END AS BlogSeoLink;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Evvemex_CMS(IN Command VARCHAR(50))
BEGIN
  IF Command = 'GetCourse' THEN
    SELECT c.* FROM Evvemex_Courses c;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Excellent_CMS(IN Command VARCHAR(50))
BEGIN
  IF Command = 'GetCourse' THEN
    SELECT c.* FROM Excellent_Courses c;
  ELSEIF Command = 'GetTeacherDetails' THEN
    SELECT t.* FROM Excellent_TeacherDetails t;
  ELSEIF Command = 'GetTutorial' THEN
    SELECT t.* FROM Excellent_Tutorial t;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_ManageClientTestimonial(IN Command VARCHAR(50), IN ClientID INT)
BEGIN
  IF Command = 'GetTestimonial' THEN
    SELECT t.* FROM Client_Testimonial t WHERE t.ClientID = ClientID;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Calverix_Community(
  IN Command VARCHAR(50), IN User_PhoneNo VARCHAR(50), IN UserPassword VARCHAR(200), IN RegisterFor INT,
  IN IsProfileCompleted TINYINT(1), IN Status TINYINT(1), IN UserID INT, IN id INT)
BEGIN
  IF Command = 'VerifyUser' THEN
    SELECT r.id FROM Calverix_Registration r WHERE r.User_PhoneNo = User_PhoneNo;
  ELSEIF Command = 'RegisterUser' THEN
    IF EXISTS (SELECT 1 FROM Calverix_Registration r WHERE r.User_PhoneNo = User_PhoneNo) THEN
      SELECT -1;
    ELSE
      INSERT INTO Calverix_Registration (User_PhoneNo, UserPassword, RegisteredFor, IsProfileCompleted, Status)
      VALUES (User_PhoneNo, UserPassword, RegisterFor, IFNULL(IsProfileCompleted, 0), Status);
      SELECT LAST_INSERT_ID();
    END IF;
  ELSEIF Command = 'GetUser' THEN
    SELECT r.* FROM Calverix_Registration r;
  ELSEIF Command = 'GetUserProfDtls_ByUserID' THEN
    SELECT d.* FROM Calverix_UserDetails d WHERE d.UserID = UserID LIMIT 1;
  ELSEIF Command = 'GetUserProfDtlsList' THEN
    SELECT r.id, r.User_PhoneNo, r.RegisteredFor, d.Full_Name, d.EmailID, d.MobileNo, d.ProfilePicture,
      d.UserDetails, d.IsCompleted, d.IsAptitudeCompleted
      FROM Calverix_Registration r LEFT JOIN Calverix_UserDetails d ON d.UserID = r.id
     WHERE r.Status = 1 AND r.RegisteredFor = RegisterFor;
  ELSEIF Command = 'Get_TeacherAptitudeTest' THEN
    SELECT q.id, q.AptitudeType, q.AptitudeQuestion, q.Aptitude_Op_1, q.Aptitude_Op_2, q.Aptitude_Op_3,
      q.Aptitude_Op_4, a.Answer
      FROM Calverix_AptitudeAnswers a JOIN Calverix_AptitudeQuestions q ON q.id = a.QuestionID
     WHERE a.UserID = id;
  ELSEIF Command = 'UpdateUser' THEN
    UPDATE Calverix_Registration r SET r.Status = Status, r.Updated_Datetime = NOW() WHERE r.id = id;
  ELSEIF Command = 'DeleteUser' THEN
    DELETE r FROM Calverix_Registration r WHERE r.id = id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Calverix_CMS(
  IN Command VARCHAR(50), IN id INT, IN FAQ_Type INT, IN FAQ_Question TEXT, IN FAQ_Answer TEXT,
  IN Status TINYINT(1))
BEGIN
  IF Command = 'Insert' THEN
    INSERT INTO Calverix_FAQ (FAQ_Type, FAQ_Question, FAQ_Answer, Status)
    VALUES (FAQ_Type, FAQ_Question, FAQ_Answer, Status);
  ELSEIF Command = 'Update' THEN
    UPDATE Calverix_FAQ f SET f.FAQ_Type = FAQ_Type, f.FAQ_Question = FAQ_Question,
      f.FAQ_Answer = FAQ_Answer, f.Status = Status, f.Update_Datetime = NOW()
     WHERE f.id = id;
  ELSEIF Command = 'Delete' THEN
    DELETE f FROM Calverix_FAQ f WHERE f.id = id;
  ELSEIF Command = 'GetFAQ' THEN
    SELECT f.* FROM Calverix_FAQ f;
  ELSEIF Command = 'GetCourse' THEN
    SELECT c.* FROM Calverix_Courses c;
  ELSEIF Command = 'GetBlog' THEN
    SELECT b.* FROM Calverix_Blogs b;
  ELSEIF Command = 'GetQuestion' THEN
    SELECT q.* FROM Calverix_AptitudeQuestions q;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Calverix_TeacherSchedule(
  IN Command VARCHAR(50), IN UserID INT, IN id INT, IN Batch_Schedule_Date DATETIME,
  IN Batch_Timings VARCHAR(100), IN Batch_Student_Name VARCHAR(200), IN Batch_Student_Mobile VARCHAR(50),
  IN Batch_Place_Address VARCHAR(500), IN Batch_Payment_Date DATETIME, IN IsBatchAttained TINYINT(1),
  IN IsPaymentCleared TINYINT(1), IN IsPaymentReceived_By_Teacher TINYINT(1), IN UpdateType INT)
BEGIN
  IF Command = 'Insert' THEN
    INSERT INTO Calverix_TeacherSchedule (UserID, Batch_Schedule_Date, Batch_Timings, Batch_Student_Name,
      Batch_Student_Mobile, Batch_Place_Address, Batch_Payment_Date, IsBatchAttained, IsPaymentCleared,
      IsPaymentReceived_By_Teacher)
    VALUES (UserID, Batch_Schedule_Date, Batch_Timings, Batch_Student_Name,
      Batch_Student_Mobile, Batch_Place_Address, Batch_Payment_Date, IsBatchAttained, IsPaymentCleared,
      IsPaymentReceived_By_Teacher);
  ELSEIF Command = 'Update' AND UpdateType = 0 THEN
    UPDATE Calverix_TeacherSchedule t SET t.Batch_Schedule_Date = Batch_Schedule_Date,
      t.Batch_Timings = Batch_Timings, t.Batch_Student_Name = Batch_Student_Name,
      t.Batch_Student_Mobile = Batch_Student_Mobile, t.Batch_Place_Address = Batch_Place_Address,
      t.Batch_Payment_Date = Batch_Payment_Date, t.Updated_Datetime = NOW()
     WHERE t.id = id;
  ELSEIF Command = 'Update' THEN
    UPDATE Calverix_TeacherSchedule t SET t.IsBatchAttained = IsBatchAttained,
      t.IsPaymentCleared = IsPaymentCleared, t.IsPaymentReceived_By_Teacher = IsPaymentReceived_By_Teacher,
      t.Updated_Datetime = NOW()
     WHERE t.id = id;
  ELSEIF Command = 'Delete' THEN
    DELETE t FROM Calverix_TeacherSchedule t WHERE t.id = id;
  ELSEIF Command = 'SelectAllBatches' THEN
    SELECT t.*, d.Full_Name, d.EmailID, d.MobileNo
      FROM Calverix_TeacherSchedule t LEFT JOIN Calverix_UserDetails d ON d.UserID = t.UserID;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_ManageClientEnquiries(
  IN Command VARCHAR(50), IN Name VARCHAR(200), IN Email VARCHAR(200), IN Contact VARCHAR(50),
  IN LookingFor VARCHAR(500), IN ClientID INT)
BEGIN
  IF Command = 'AddEnquiries' THEN
    INSERT INTO Client_Enquiries (ClientID, FullName, EmailID, Contact, LookingFor)
    VALUES (ClientID, Name, Email, Contact, LookingFor);
  ELSEIF Command = 'GetEnquiries' THEN
    SELECT e.* FROM Client_Enquiries e WHERE e.ClientID = ClientID;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Lanledor_Activities(
  IN Command VARCHAR(50), IN id INT, IN PackageName VARCHAR(200), IN PackagePrice DECIMAL(12,2),
  IN PackageFeatures LONGTEXT)
BEGIN
  DECLARE package INT DEFAULT id;
  IF Command = 'AddUpdatePackage' AND (id = 0 OR EXISTS (SELECT 1 FROM Eagle_Packages p WHERE p.id = id)) THEN
    IF id = 0 THEN
      INSERT INTO Eagle_Packages (PackageName, PackagePrice) VALUES (PackageName, PackagePrice);
      SET package = LAST_INSERT_ID();
    END IF;
    DELETE f FROM Eagle_PackageFeatures f WHERE f.PackageID = package;
    INSERT INTO Eagle_PackageFeatures (PackageID, ItemType, FeatureName)
      SELECT package, j.ItemType, j.FeatureName
        FROM JSON_TABLE(PackageFeatures, '$[*]' COLUMNS (
          ItemType VARCHAR(200) PATH '$.ItemType', FeatureName VARCHAR(500) PATH '$.FeatureName')) j;
    UPDATE Eagle_Packages p SET p.PackageName = PackageName, p.PackagePrice = PackagePrice WHERE p.id = package;
  ELSEIF Command = 'GetPackages' THEN
    SELECT p.* FROM Eagle_Packages p;
  ELSEIF Command = 'GetPackageByID' THEN
    SELECT f.ItemType, f.FeatureName FROM Eagle_PackageFeatures f WHERE f.PackageID = id ORDER BY f.id;
  ELSEIF Command = 'DeletePackage' THEN
    DELETE f FROM Eagle_PackageFeatures f WHERE f.PackageID = id;
    DELETE p FROM Eagle_Packages p WHERE p.id = id;
  END IF;
END //

CREATE OR REPLACE PROCEDURE Sp_Manage_Eagle_CMS(
  IN Command VARCHAR(50), IN Count INT, IN ClientID INT, IN LinkAreaName VARCHAR(200),
  IN LinkArticleName VARCHAR(500), IN SeoType VARCHAR(200), IN id INT, IN FullName VARCHAR(200),
  IN Gender VARCHAR(20), IN DOB VARCHAR(50), IN Email VARCHAR(200), IN Mobile VARCHAR(50),
  IN PAN VARCHAR(20), IN Address_Proof VARCHAR(500), IN Nominee_Name VARCHAR(200), IN Nominee_Age INT,
  IN Nominee_Relation VARCHAR(100), IN RefCode VARCHAR(100))
BEGIN
  IF Command = 'GetWebBlog' THEN
    SELECT b.* FROM Eagles_Blog b WHERE b.ClientID = ClientID
     ORDER BY b.Created_Datetime DESC, b.id DESC LIMIT Count;
  ELSEIF Command = 'GetBlogByLink' THEN
    SELECT b.*, k.Page_title AS page_title, k.Meta_description AS meta_description, k.Meta_keywords AS meta_keywords
      FROM Eagles_Blog b
      LEFT JOIN Seo_Keywords k ON k.Seo_id = b.id AND k.Seo_subject = SeoType
       AND k.AreaName = LinkAreaName AND k.Client_Id = ClientID
     WHERE b.BlogSeoLink = LinkArticleName;
  ELSEIF Command = 'Insert' THEN
    INSERT INTO Eagle_Registration (FullName, Gender, DOB, Email, Mobile, PAN, Address_Proof,
      Nominee_Name, Nominee_Age, Nominee_Relation, RefCode)
    VALUES (FullName, Gender, DOB, Email, Mobile, PAN, Address_Proof,
      Nominee_Name, Nominee_Age, Nominee_Relation, RefCode);
  ELSEIF Command = 'Update' THEN
    UPDATE Eagle_Registration r SET r.FullName = FullName, r.Gender = Gender, r.DOB = DOB,
      r.Email = Email, r.Mobile = Mobile, r.PAN = PAN, r.Address_Proof = Address_Proof,
      r.Nominee_Name = Nominee_Name, r.Nominee_Age = Nominee_Age, r.Nominee_Relation = Nominee_Relation,
      r.RefCode = RefCode, r.UpdatedDateTime = NOW()
     WHERE r.id = id;
  ELSEIF Command = 'Delete' THEN
    DELETE r FROM Eagle_Registration r WHERE r.id = id;
  ELSEIF Command = 'GetRegDetails' THEN
    SELECT r.* FROM Eagle_Registration r;
  END IF;
END //

DELIMITER ;
