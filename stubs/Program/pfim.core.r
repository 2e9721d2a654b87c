# Stand-in for the R programs of the population design engine that the generated script
# sources (they cannot be had). This core evaluates the population Fisher information matrix
# (out); algosimplex.simu.r and algofedorov.simu.r optimise with it. The entry files only source
# this core: the globals option (1: block-diagonal, 2: complete matrix) and modelform ("AF"
# analytic, "DE" differential equations), and the settings of stdin.pfim and of the model file,
# say what to do.

# A global of stdin.pfim, or a default when it is not set.
pfim.get<-function(name,default=NULL)
{
  if (exists(name,envir=globalenv(),inherits=FALSE)) get(name,envir=globalenv()) else default
}

pfim.letters<-function() LETTERS[1:pfim.get("nr",1)]

# The design of stdin.pfim: the sampling times of each response (a list of groups each), the
# number of subjects and the dose of each group.
pfim.design<-function()
{
  prot<-lapply(pfim.letters(),function(R) pfim.get(paste("prot",R,sep="")))
  if (isTRUE(pfim.get("identical.times",F))) prot<-rep(prot[1],length(prot))
  G<-max(sapply(prot,length))
  prot<-lapply(prot,function(p) lapply(1:G,function(g) if (g<=length(p)) p[[g]] else NULL))
  dose<-pfim.get("dose",0)
  if (!isTRUE(pfim.get("dose.identical",T))) dose<-rep_len(dose,G) else dose<-rep(dose[1],G)
  list(prot=prot,subjects=pfim.get("subjects"),input=pfim.get("subjects.input",1),dose=dose)
}

# Number of subjects of each group: numbers, or proportions of the total number of samples.
pfim.subjects<-function(design)
{
  G<-length(design$dose)
  N<-rep_len(design$subjects,G)
  if (design$input==2)
  {
    samples<-sapply(1:G,function(g) sum(sapply(design$prot,function(p) length(p[[g]]))))
    N<-N*pfim.get("Ntot")/samples
  }
  N
}

pfim.expression<-function(e)
{
  if (is.character(e)) e<-parse(text=e)
  if (is.expression(e)) e<-e[[1]]
  e
}

# Predictions of every response at its times (times: a list per response), for the parameters
# theta, the dose and the group g (for the initial conditions of an ODE model).
pfim.predict<-function(theta,times,dose,g=1)
{
  names(theta)<-pfim.get("parameters")
  env<-c(as.list(theta),list(dose=dose))
  if (pfim.get("modelform","AF")=="DE") return(pfim.solve(theta,env,times,g))
  form<-pfim.get("form")
  if (!is.list(form) && !is.expression(form)) form<-list(form)
  lapply(seq_along(times),function(r)
  {
    if (length(times[[r]])==0) return(numeric(0))
    rep_len(eval(pfim.expression(form[[r]]),c(env,list(t=times[[r]])),globalenv()),length(times[[r]]))
  })
}

pfim.solve<-function(theta,env,times,g)
{
  condinit<-pfim.get("condinit")
  y0<-eval(condinit[[if (isTRUE(pfim.get("condinit.identical",T))) 1 else g]],env,globalenv())
  t0<-pfim.get("time.condinit",0)
  all<-sort(unique(c(t0,unlist(times))))
  hmax<-pfim.get("Hmax",Inf)
  if (!is.finite(hmax)) hmax<-0
  if (length(all)==1) out<-matrix(c(t0,y0),nrow=1)
  else out<-lsoda(y0,all,pfim.get("formED"),theta,
    rtol=pfim.get("RtolEQ",1e-6),atol=pfim.get("AtolEQ",1e-6),hmax=hmax)
  # Response r is state cmpt.of.interest[r]; unset, it is output column r: the states, then the
  # extra outputs that formED returns after the derivatives.
  cmpt<-pfim.get("cmpt.of.interest",seq_along(times))
  scale<-pfim.get("scale",1)
  lapply(seq_along(times),function(r)
  {
    if (length(times[[r]])==0) return(numeric(0))
    s<-eval(scale,env,globalenv())
    out[match(times[[r]],out[,1]),1+cmpt[min(r,length(cmpt))]]/s[min(r,length(s))]
  })
}

# Names and values of the estimated variance parameters: the omega and sig values that are not 0.
pfim.lambda<-function()
{
  omega<-diag(as.matrix(pfim.get("omega")))
  names(omega)<-paste("omega2",pfim.get("parameters"),sep="_")
  sig<-unlist(lapply(pfim.letters(),function(R)
    c(pfim.get(paste("sig.inter",R,sep=""),0),pfim.get(paste("sig.slope",R,sep=""),0))))
  names(sig)<-as.vector(sapply(pfim.letters(),function(R) paste(c("sig.inter","sig.slope"),R,sep="")))
  all<-c(omega,sig)
  all[all!=0]
}

# Fisher information matrix of one subject of an elementary design (times: one vector or NULL
# per response), linearised around the random effects b=0.
pfim.fisher<-function(times,dose,g=1)
{
  beta<-pfim.get("beta")
  names(beta)<-pfim.get("parameters")
  omega<-as.matrix(pfim.get("omega"))
  trand<-pfim.get("Trand",2)
  nr<-length(times)
  resp<-unlist(lapply(1:nr,function(r) rep(r,length(times[[r]]))))
  si<-sapply(pfim.letters(),function(R) pfim.get(paste("sig.inter",R,sep=""),0))[resp]
  ss<-sapply(pfim.letters(),function(R) pfim.get(paste("sig.slope",R,sep=""),0))[resp]
  m<-function(b) unlist(pfim.predict(b,times,dose,g))
  X<-function(b,r=4,d=1e-4) jacobian(m,b,method.args=list(r=r,d=d))
  Zof<-function(b,x) if (trand==2) x%*%diag(b,length(b)) else x
  Vof<-function(b,x=X(b,2,1e-2),f=m(b)) { Z<-Zof(b,x); Z%*%omega%*%t(Z)+diag((si+ss*f)^2,length(f)) }
  f<-m(beta)
  x<-X(beta)
  Z<-Zof(beta,x)
  V<-Vof(beta,x,f)
  Vi<-solve(V)
  lambda<-pfim.lambda()
  dVl<-lapply(names(lambda),function(l)
  {
    if (substr(l,1,7)=="omega2_")
    {
      k<-match(substr(l,8,nchar(l)),names(beta))
      return(Z[,k]%*%t(Z[,k]))
    }
    on<-resp==match(substr(l,10,10),LETTERS)
    s<-si+ss*f
    if (substr(l,1,9)=="sig.inter") diag(2*s*on,length(f)) else diag(2*s*f*on,length(f))
  })
  tr<-function(A,B) sum(diag(Vi%*%A%*%Vi%*%B))/2
  P<-length(beta)
  L<-length(lambda)
  Fm<-matrix(0,P+L,P+L,dimnames=list(c(names(beta),names(lambda)),c(names(beta),names(lambda))))
  Fm[1:P,1:P]<-t(x)%*%Vi%*%x
  for (k in seq_len(L)) for (l in seq_len(L)) Fm[P+k,P+l]<-tr(dVl[[k]],dVl[[l]])
  if (pfim.get("option",1)==2)
  {
    # wide steps: these nested derivatives of a differential-equation solution would magnify
    # its solver's error
    dV<-jacobian(function(b) as.vector(Vof(b)),beta,method.args=list(r=2,d=1e-2))
    dVb<-lapply(1:P,function(k) matrix(dV[,k],nrow(V)))
    for (k in 1:P)
    {
      for (l in 1:P) Fm[k,l]<-Fm[k,l]+tr(dVb[[k]],dVb[[l]])
      for (l in seq_len(L)) Fm[k,P+l]<-Fm[P+l,k]<-tr(dVb[[k]],dVl[[l]])
    }
  }
  Fm
}

# Population Fisher information matrix: the sum over the groups of N_g times the matrix of one
# subject of group g.
pfim.population<-function(design,N=pfim.subjects(design))
{
  M<-0
  for (g in seq_along(design$dose))
    M<-M+N[g]*pfim.fisher(lapply(design$prot,function(p) p[[g]]),design$dose[g],g)
  M
}

pfim.criterion<-function(M)
{
  d<-det(M)
  if (!is.finite(d) || d<=0) return(0)
  d^(1/nrow(M))
}

pfim.values<-function()
{
  beta<-pfim.get("beta")
  names(beta)<-pfim.get("parameters")
  c(beta,pfim.lambda())
}

# The report of a design: the design, the population matrix, its determinant, the criterion and
# the standard errors.
pfim.report<-function(design,M,title="Evaluation",N=pfim.subjects(design))
{
  fmt<-function(x) format(signif(x,6))
  out<-c(paste("#####",title,"#####"),"",
    paste("Project:",pfim.get("project","")),
    paste("Model:",paste(c(pfim.get("modelname"),pfim.get("modelnamePD")),collapse=" + "),
      "(file",pfim.get("file.model",""),", form",pfim.get("modelform","AF"),")"),
    paste("Fisher information matrix:",ifelse(pfim.get("option",1)==2,"complete","block diagonal"),
      paste("(option ",pfim.get("option",1),")",sep="")),"","Design:")
  for (g in seq_along(design$dose))
  {
    times<-sapply(seq_along(design$prot),function(r)
      paste("response ",pfim.letters()[r],": c(",paste(signif(design$prot[[r]][[g]],6),collapse=", "),")",sep=""))
    out<-c(out,paste("  group ",g,": ",paste(times,collapse="; "),"; subjects ",fmt(N[g]),
      "; dose ",design$dose[g],sep=""))
  }
  out<-c(out,"","Population Fisher information matrix:",capture.output(print(signif(M,6))),"")
  d<-det(M)
  out<-c(out,paste("Determinant:",fmt(d)),
    paste("Criterion (determinant^(1/",nrow(M),")): ",fmt(pfim.criterion(M)),sep=""),"")
  inv<-tryCatch(solve(M),error=function(e) NULL)
  if (is.null(inv) || !is.finite(d) || d<=0)
    out<-c(out,"The Fisher information matrix is singular: the standard errors cannot be computed.")
  else
  {
    v<-pfim.values()
    se<-sqrt(diag(inv))
    tab<-data.frame(Value=signif(v,6),SE=signif(se,6),"RSE(%)"=signif(100*se/abs(v),6),check.names=F)
    rownames(tab)<-names(v)
    out<-c(out,"Standard errors:",capture.output(print(tab)))
  }
  c(out,"")
}

pfim.write<-function(lines,append=F)
{
  cat(lines,sep="\n")
  cat(lines,sep="\n",file=file.path(pfim.get("directory","."),pfim.get("output","stdout.r")),append=append)
}

# The graph of the predictions of each response for beta, with the sampling times marked.
pfim.graph<-function(design)
{
  if (!isTRUE(pfim.get("graph.logical",F))) return(invisible(NULL))
  kind<-pfim.get("graphOutput",2)
  ext<-c("ps","jpeg","pdf")[kind+1]
  file<-file.path(pfim.get("directory","."),paste("Rplots",ext,sep="."))
  if (kind==0) postscript(file) else if (kind==1) jpeg(file,width=480*length(design$prot),height=480) else pdf(file,width=7*length(design$prot))
  par(mfrow=c(1,length(design$prot)))
  lg<-pfim.get("log.logical",F)
  if (identical(lg,F)) lg<-""
  beta<-pfim.get("beta")
  for (r in seq_along(design$prot))
  {
    R<-pfim.letters()[r]
    times<-unlist(design$prot[[r]])
    lo<-pfim.get(paste("graph.inf",R,sep=""))
    hi<-pfim.get(paste("graph.sup",R,sep=""))
    if (is.null(lo)) lo<-min(c(pfim.get("time.condinit",0),times))
    if (is.null(hi)) hi<-max(times)
    grid<-seq(lo,hi,length.out=200)
    if (grepl("x",lg)) grid<-grid[grid>0]
    curves<-lapply(unique(design$dose),function(d)
    {
      tl<-rep(list(NULL),length(design$prot))
      tl[[r]]<-grid
      pfim.predict(beta,tl,d)[[r]]
    })
    yr<-pfim.get(paste("y.range",R,sep=""))
    if (is.null(yr)) yr<-range(unlist(curves),na.rm=T)
    if (grepl("y",lg)) yr[1]<-max(yr[1],min(unlist(curves)[unlist(curves)>0]))
    plot(grid,curves[[1]],type="l",log=lg,ylim=yr,xlab=pfim.get("names.datax",rep("",r))[r],
      ylab=pfim.get("names.datay",rep("",r))[r],main=paste("Response",R))
    for (c in curves[-1]) lines(grid,c,lty=2)
    points(times,rep(yr[1],length(times)),pch=3)
  }
  dev.off()
  invisible(file)
}

# Evaluation of the design of stdin.pfim.
out<-function()
{
  design<-pfim.design()
  M<-pfim.population(design)
  pfim.write(pfim.report(design,M))
  pfim.graph(design)
  invisible(M)
}
