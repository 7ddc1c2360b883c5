# Stand-in for the laboratory's file server: an FTP server on loopback (Debian's python3-pyftpdlib)
# with the accounts the program's FTP clients log in with (075 BaseFtp, 039 Ftp, 025 FTP).
# python3 ftpd.py PORT FOLDER
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

accounts = DummyAuthorizer()
for user, password in (('<FTP_USER>', '<FTP_PASSWORD>'), ('<ftp-user>', '<ftp-password>'), ('example_account', 'FTP_PASSWORD_PLACEHOLDER')):
    accounts.add_user(user, password, sys.argv[2], perm='elradfmwMT')
FTPHandler.authorizer = accounts
FTPServer(('127.0.0.1', int(sys.argv[1])), FTPHandler).serve_forever()
