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

DELIMITER ;
