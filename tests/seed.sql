-- Rows no job writes (content the sites' admins enter), loaded before the tests; fixed ids, so a
-- second load puts them back as they were.
REPLACE INTO Client_Login (id, Full_Name, Email, UserName, Password, ClientId, Status) VALUES
  (9001, 'Seed Admin', 'seed.admin@example.com', 'seedadmin', 'seed-old', 7, 1),
  (9002, 'Seed Inactive', 'seed.off@example.com', 'seedoff', 'seed-off', 7, 0),
  (9003, 'Seed User', 'seed.user@example.com', 'seeduser', 'seed-pw', 8, 1);
REPLACE INTO Client_MenuTabs (id, ClientId, Menu_Name) VALUES
  (9103, 7, 'Gallery'), (9101, 7, 'Home'), (9102, 8, 'Other client');
REPLACE INTO Client_Info (id, InstituteName) VALUES (9001, 'Seed Institute');
REPLACE INTO Client_Community_Users (id, Full_Name, Email, UserName, Password, Login_For) VALUES
  (9001, 'Seed Member', 'seed.member@example.com', 'seedmember', 'seed-pw', 32);
REPLACE INTO Gallery_Categories (id, client_id, category_name, ParentCategryID) VALUES (9201, 9200, 'Seed Folder', 0);
REPLACE INTO Client_ImageGallery (id, Uploaded_By, ClientID, ImageName, ImagePath, GalleryID) VALUES
  (9201, 9200, 9200, 'seed-in-folder.png', 'Uploads/Gallery/9200', 9201),
  (9202, 9200, 9200, 'seed-loose.png', 'Uploads/Gallery/9200', 0);
REPLACE INTO Lantavio_Activity (id, Activity_Name, Status) VALUES (9301, 'Seed Lantavio Activity', 1), (9302, 'Seed Lantavio Hidden', 0);
REPLACE INTO Lantavio_Campaign (id, Campaign_Name, Campaign_Date, Status) VALUES (9301, 'Seed Lantavio Campaign', '2026-12-24', 1);
REPLACE INTO Lantavio_Gallery (id, ImageName, IsActive) VALUES (9301, 'seed-lantavio.png', 1);
REPLACE INTO Political_Activity (id, Activity_Name, Status) VALUES (9311, 'Seed Political Activity', 1), (9312, 'Seed Political Hidden', 0);
REPLACE INTO Political_Campaign (id, Campaign_Name, Campaign_Date, Status) VALUES (9311, 'Seed Political Campaign', '2026-12-24', 1);
REPLACE INTO Political_Gallery (id, ImageName, IsActive) VALUES (9311, 'seed-political.png', 1);
REPLACE INTO Matrix_About (id, About_Content) VALUES (1, 'Seed about');
REPLACE INTO Matrix_Services (id, ServiceName) VALUES (9321, 'Seed Service');
REPLACE INTO Matrix_Portfolio (id, ProjectName) VALUES (9321, 'Seed Project');
REPLACE INTO Matrix_FAQ (id, FAQ_Ques) VALUES (9321, 'Seed question?');
REPLACE INTO Matrix_Blogs (id, ClientID, Blog_Subject, BlogPlainContent, BlogSeoLink) VALUES (9321, 9320, 'Seed Matrix Blog', '  plain  ', 'seed-matrix-blog');
REPLACE INTO Seo_Keywords (id, Client_Id, Seo_id, Seo_subject, AreaName, Page_title, Meta_description, Meta_keywords) VALUES
  (9321, 9320, 9321, 'blog', 'matrix', 'Seed Page Title', 'Seed description', 'seed,keywords');
REPLACE INTO Evvemex_Courses (id, CourseName, CourseFees, Status) VALUES (9331, 'Seed Evvemex A', 100.50, 1), (9332, 'Seed Evvemex B', 200, 1), (9333, 'Seed Evvemex Off', 300, 0);
REPLACE INTO Excellent_Courses (id, CourseName, Status) VALUES (9341, 'Seed Excellent A', 1), (9342, 'Seed Excellent B', 1), (9343, 'Seed Excellent Off', 0);
REPLACE INTO Excellent_TeacherDetails (id, TeacherName, Status) VALUES (9341, 'Seed Teacher A', 1), (9342, 'Seed Teacher B', 1), (9343, 'Seed Teacher Off', 0);
REPLACE INTO Excellent_Tutorial (id, TutorialName, Status) VALUES (9341, 'Seed Tutorial A', 1), (9342, 'Seed Tutorial B', 1), (9343, 'Seed Tutorial Off', 0);
REPLACE INTO Client_Testimonial (id, ClientID, TestimonialName, Status) VALUES (9351, 9350, 'Seed Testimonial', 1), (9352, 9351, 'Other Client Testimonial', 1);
REPLACE INTO Calverix_Registration (id, User_PhoneNo, UserPassword, RegisteredFor, Status) VALUES
  (9401, 'seed-teacher', 'tp', 2, 1), (9402, 'seed-bare', 'bp', 2, 1), (9403, 'seed-off', 'op', 2, 0);
REPLACE INTO Calverix_UserDetails (id, UserID, Full_Name, EmailID, MobileNo, IsCompleted, IsAptitudeCompleted) VALUES
  (9401, 9401, 'Seed Teacher', 'seed.teacher@example.com', '9401', 1, 1);
REPLACE INTO Calverix_AptitudeQuestions (id, AptitudeQuestion, Aptitude_Op_1, Status) VALUES
  (9401, 'Seed question 1', '4', 1), (9402, 'Seed question 2', '5', 1), (9403, 'Seed question off', '6', 0);
REPLACE INTO Calverix_AptitudeAnswers (id, UserID, QuestionID, Answer) VALUES (9401, 9401, 9401, 'Seed answer');
REPLACE INTO Calverix_Courses (id, CourseName, Status) VALUES (9411, 'Seed Calverix A', 1), (9412, 'Seed Calverix B', 1), (9413, 'Seed Calverix Off', 0);
REPLACE INTO Calverix_Blogs (id, Blog_Subject, Status) VALUES (9411, 'Seed Blog A', 1), (9412, 'Seed Blog B', 1), (9413, 'Seed Blog Off', 0);
REPLACE INTO Eagles_Blog (id, ClientID, Blog_Subject, BlogSeoLink, Created_Datetime) VALUES
  (9501, 9500, 'Seed Eagle Old', 'seed-eagle-old', '2026-01-01'), (9502, 9500, 'Seed Eagle Mid', 'seed-eagle-mid', '2026-06-01'),
  (9503, 9500, 'Seed Eagle New', 'seed-eagle-new', '2026-12-01'), (9504, 9501, 'Seed Eagle Other', 'seed-eagle-other', '2026-12-05');
REPLACE INTO Seo_Keywords (id, Client_Id, Seo_id, Seo_subject, AreaName, Page_title, Meta_description, Meta_keywords) VALUES
  (9501, 9500, 9502, 'blog', 'eagle', 'Seed Eagle Title', 'Seed Eagle description', 'eagle,seed');
