SRC = $(wildcard src/*.cs)

all: src/bin/QuasaLia.dll src/App_Data/QuasaLia.db

src/bin/QuasaLia.dll: $(SRC)
	mkdir -p src/bin
	mcs -t:library -out:$@ -r:System.Web -r:System.Data -r:Mono.Data.Sqlite $(SRC)

src/App_Data/QuasaLia.db: src/App_Data/schema.sql
	rm -f $@
	sqlite3 $@ < $<

run: all
	trap 'kill 0' EXIT; fastcgi-mono-server4 /applications=/:$(CURDIR)/src/ /socket=tcp:127.0.0.1:9000 & nginx -p $(CURDIR)/ -c nginx.conf

test:
	bash tests/run.sh

.PHONY: all run test
