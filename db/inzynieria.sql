-- The bookstore's database, made afresh: the tables that baza_uzyt.php, baza_admin.php and
-- baza_ksiazki.php print, named in lower case as the pages' queries name them.
DROP DATABASE IF EXISTS inzynieria;
CREATE DATABASE inzynieria CHARACTER SET utf8mb4;
USE inzynieria;

CREATE TABLE users (
    UserID Int UNSIGNED NOT NULL AUTO_INCREMENT,
    imie Varchar(20) NOT NULL,
    nazwisko Varchar(20) NOT NULL,
    nr Int(9) NOT NULL,
    adres Varchar(50) NOT NULL,
    login Varchar(20) NOT NULL,
    haslo Varchar(30) NOT NULL,
    email Varchar(100) NOT NULL,
 Primary Key (UserID)) ENGINE = InnoDB;

INSERT INTO users (UserID, imie, nazwisko, nr, adres, login, haslo, email) VALUES
(1, 'Adam', 'Testowy', '500000001', 'Przykładowa 1/1, Miasto 00-000', 'user1', 'qwerty', 'user1@mail.example'),
(2, 'Ewa', 'Próbna', '500000002', 'Testowa 2, Miasto 00-001', 'user2', 'xdert', 'user2@mail.example');

CREATE TABLE admini (
    AdminID Int UNSIGNED NOT NULL AUTO_INCREMENT,
    login Varchar(20) NOT NULL,
    haslo Varchar(30) NOT NULL,
    email Varchar(100) NOT NULL,
 Primary Key (AdminID)) ENGINE = InnoDB;

INSERT INTO admini (AdminID, login, haslo, email) VALUES
(1, 'admin1', 'qwerty', 'admin1@mail.example'),
(2, 'admin2', 'qwerty', 'admin2@mail.example');

CREATE TABLE ksiazki (
    KsiazkaID Int UNSIGNED NOT NULL AUTO_INCREMENT,
    tytul Varchar(80) NOT NULL,
    autor Varchar(30) NOT NULL,
    wydawnictwo Varchar(30) NOT NULL,
 Primary Key (KsiazkaID)) ENGINE = InnoDB;

INSERT INTO ksiazki (KsiazkaID, tytul, autor, wydawnictwo) VALUES
(1, 'Zły król. Okrutny książę. Tom 2', 'Holly Black', 'Jaguar'),
(2, 'Przysługa dla Czarnoksiężnika. Wilcza Jagoda. Tom 2', 'Magdalena Kubasiewicz', 'Sine Qua Non'),
(3, 'Hobbit czyli tam i z powrotem', 'J.R.R. Tolkien', 'Iskry');
