-- The ad table that ReklamKodlari2 and WebImageDisplay read: column 2 the image's address, column 3 the link.
CREATE TABLE IF NOT EXISTS tbl_orgo (
    id INT AUTO_INCREMENT PRIMARY KEY,
    ad VARCHAR(100) NOT NULL DEFAULT '',
    resim VARCHAR(500) NOT NULL,
    link VARCHAR(500) NOT NULL,
    toplamziyaret INT NOT NULL DEFAULT 0
);
